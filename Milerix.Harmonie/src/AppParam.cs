/*
 * Supplies AppParam, Name and Value as the item, key and value names for its string dictionary
 * base.
 */
namespace Milerix.Harmonie
{
	public class AppParam : SerializableDictionary<string, string>
	{
		protected override string itemName
		{
			get { return "AppParam"; }
		}
		protected override string keyName
		{
			get { return "Name"; }
		}
		protected override string valueName
		{
			get { return "Value"; }
		}
	}
	
}
