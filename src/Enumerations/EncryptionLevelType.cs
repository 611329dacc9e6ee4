/*
 * Encryption algorithm and key length choices; elNone is fixed at 99, the rest count from 0.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
	public enum EncryptionLevelType
	{
		el40BitRC2,
		el56BitRC2,
		el112BitRC2,
		el128BitRC2,
		el168Bit3DES,
		el128BitRC4,
		el128AES,
		el192BitAES,
		el256BitAES,
		elNone = 99
	}
}
