/*
 * A list of backup media, with an Add shortcut that builds a BackupMedia and a ToString that joins
 * each item's text with ", ".
 */
namespace Quest.MaintenancePlan.Interfaces.TSM
{
  using System.Collections.Generic;
  
  using Quest.MaintenancePlan.Interfaces.Enumerations;

	public class BackupMediaCollection : List<IBackupMedia>, IBackupMediaCollection
	{
    public void Add(string name, string physicalLocation, LiteSpeedBackupDeviceType type)
		{
      base.Add(new BackupMedia(name,physicalLocation,type));
		}
    
    public override string ToString()
    {
      string s = string.Empty;
      foreach (IBackupMedia item in this)
      {
        s += item + ", ";
      }
      
      // An empty list gives an empty string. Otherwise the trailing ", " is cut, e.g. "a, b, "
      // becomes "a, b".
      if (s.Length < 2)
        return s;

      return s.Substring(0,s.Length - 2);
		}
	}
}
