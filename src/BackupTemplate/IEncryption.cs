/*
 * Backup encryption settings: an on/off flag, an EncryptionLevelType algorithm choice and a
 * password.
 */
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.BackupTemplate
{
	public interface IEncryption
	{
		bool UseEncryption { get; set; }

		EncryptionLevelType EncryptionLevel { get; set; }

		string EncryptionPassword { get; set; }
	}
}
