/*
 * Describes a backup device by name, physical location and type, and converts to and from a
 * compact "code,text" string. The string constructor reads a leading integer code and uses the
 * rest as both name and location. CompactLocation and CompactName write that same form. Equality,
 * hash code and ordering use only the name, compared case-insensitively, so devices with different
 * types or locations count as equal.
 */
using System;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.Utils
{
  [Serializable()]
  public class BackupDevice : IComparable
  {
    string name =string.Empty;
    string physicalLocation =string.Empty;
    LiteSpeedBackupDeviceType type = LiteSpeedBackupDeviceType.File;

    public BackupDevice()
    {
    }

    public BackupDevice(string name, string physicalLocation, LiteSpeedBackupDeviceType type)
    {
      this.name = name ?? string.Empty;
      this.physicalLocation = physicalLocation ?? string.Empty;
      this.type = type;
    }

    public BackupDevice(string compactDevice)
    {
      // Splits into at most two parts, so later commas stay in the text, e.g. "7,x,y" gives code 7
      // and text "x,y". Without a comma, parts[1] does not exist and IndexOutOfRangeException is
      // thrown. A non-numeric code throws FormatException.
      string[] parts = compactDevice.Split(new char[] { ',' }, 2);
      BackupPhisycalDestinationDeviceList dev=(BackupPhisycalDestinationDeviceList)int.Parse(parts[0]);
      switch (dev)
      {
          case BackupPhisycalDestinationDeviceList.File:
              this.type = LiteSpeedBackupDeviceType.File;
              break;
          case BackupPhisycalDestinationDeviceList.Tape:
              this.type = LiteSpeedBackupDeviceType.Tape;
              break;
          // Any code other than File or Tape, including values the enumeration does not define,
          // maps to the BackupDevice type.
          default:
              this.type = LiteSpeedBackupDeviceType.BackupDevice;
              break;
      }
      
      this.name = this.physicalLocation = parts[1];
    }

    public string Name
    {
      get { return name; }
      protected set {name=value;}
    }

    public string PhysicalLocation
    {
      get { return physicalLocation; }
      protected set{physicalLocation=value;}
    }

    public LiteSpeedBackupDeviceType Type
    {
      get { return type; }
      protected set { type = value; }
    }

	private BackupPhisycalDestinationDeviceList getCompactDevice()
	{
      // Every type except Tape is written as the File code, so a BackupDevice-type device comes
      // back as File after a round trip through the compact form.
      if (this.type != LiteSpeedBackupDeviceType.Tape)
      {
          return BackupPhisycalDestinationDeviceList.File;
      }

      return BackupPhisycalDestinationDeviceList.Tape;
	}

	public string CompactLocation
	{
		get
		{
			return string.Format("{0},{1}",(int)this.getCompactDevice(),physicalLocation);
		}
	}

	public string CompactName
	{
		get
		{
			return string.Format("{0},{1}",(int)this.getCompactDevice(),name);
		}
	}

    public override string ToString()
    {
      return name;
    }

    public override int GetHashCode()
    {
      return StringComparer.CurrentCultureIgnoreCase.GetHashCode(name);
    }

    public override bool Equals(Object obj)
    {
      BackupDevice other = obj as BackupDevice;
      return other != null && string.Compare(this.name, other.name, true) == 0;
    }

    public int CompareTo(object obj)
    {
      BackupDevice other = obj as BackupDevice;
      if (other != null)
        return string.Compare(this.name, other.name, true);

      return -1;
    }

  }
}
