/*
 * Message severity with implicit values Information 0, Error 1, Warning 2.
 */
namespace Quest.MaintenancePlan.Interfaces.Enumerations
{
    public enum EnumSeverity { Information, Error, Warning }; 
}
