/*
 * A named backup template: IBackupOptions plus database selection, metadata, log-backup and
 * fast-compression settings, with ToXml and FromXml for saving to and loading from XML text.
 */
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface IBackupTemplate : IBackupOptions
	{
		string TemplateName { get; set; }
		string BackupName { get; set; }
		string BackupDescription { get; set; }
		PolicyBackupType BackupType { get; set; }
		IDatabaseSelection DatabaseSelection { get; }
		ITemplateMeta Meta { get; }
		ITLogScheduleOptions TLogScheduleOptions { get; }
		IFastCompressionOptions FastCompressionOptions { get; }
		string ToXml();
		void FromXml(string xml);
	}
}
