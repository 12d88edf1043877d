/*
 * Common base type for the repository assistant classes; it adds no members.
 */
namespace LANTATRA.Repository.Assistants {
	public abstract class BaseAssistant {
		protected BaseAssistant(){}
	}

}
