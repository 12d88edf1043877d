/*
 * Keeps string settings in a two-level map, from a path key to named string values, and sets the
 * XML element names by overriding the base dictionary's name properties. Query reads one value
 * with a fallback, and Set writes one, creating the path's inner map on first use.
 */
using System.Xml.Serialization;

namespace Milerix.Harmonie
{
	public class RegKeyValue:SerializableDictionary<string,string>
        {
                protected override string itemName { get { return "RegItem"; } }
                protected override string keyName { get { return "Name"; } }
                protected override string valueName { get { return "Value"; } }
        }
        public class Registry:SerializableDictionary<string,RegKeyValue>,Interfaces.IRegistry
        {
		protected override string itemName { get { return "RegEntry"; } }
		protected override string keyName { get { return "RegKey"; } }
		protected override string valueName { get { return "RegValues"; } }
		/// <summary>
		/// Returns defaultValue when either the path or the item is absent, so a missing entry
		/// gives the fallback rather than an exception.
		/// </summary>
		public string  Query(string key,string item, string defaultValue){
                        string result = defaultValue;
                        RegKeyValue entry;
                        string value;
                        if(TryGetValue(key, out entry) ){
                                if(entry.TryGetValue(item,out value) ){
                                        result = value;
                                }
                        }
                        return result;
                }
                public void Set(string regpath,string item, string value){
                        RegKeyValue regval;
                        if (this.TryGetValue(regpath, out regval))
                        {
                                // The indexer replaces any existing value for this item instead of
                                // failing on a duplicate.
                                regval[item] = value;
                        }else
                        {
                                regval = new RegKeyValue();
                                regval.Add(item, value);
                                this.Add(regpath, regval);
                        }
                }
	}
}
