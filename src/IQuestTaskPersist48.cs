/*
 * Loads a task from an XmlElement and saves it into an XmlDocument, each passing an untyped events
 * object.
 */
using System.Xml;

namespace Quest.MaintenancePlan.Interfaces
{
	public interface IQuestTaskPersist48
	{
		void LoadFrom48XML(XmlElement element, object events);
		void SaveTo48XML(XmlDocument doc, object events);
	}
}
