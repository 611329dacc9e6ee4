/*
 * Serializable record of one backup medium: a name, a physical location and a device type, set
 * only in the constructor. ToString shows the name, or the location when the name is null or
 * empty. CompareTo is only an equality test. It returns 0 when the other object is a BackupMedia
 * with the same name (culture-sensitive, case-sensitive) and the same type, and -1 otherwise,
 * never 1. Location is not compared.
 */
using System;
using Quest.MaintenancePlan.Interfaces.Enumerations;

namespace Quest.MaintenancePlan.Interfaces.TSM
{
	[Serializable]	
	public class BackupMedia :  IBackupMedia, IComparable
	{
		#region Fields
	    string   m_name;
	    string   m_physicalLocation;
	    LiteSpeedBackupDeviceType   m_type;
		#endregion

		#region Constructors
		public BackupMedia(string name,string physicalLocation, LiteSpeedBackupDeviceType type)
		{          
      m_name=name;
      m_physicalLocation=physicalLocation;
      m_type=type;
		}
		#endregion
		#region PublicProperties
		public string Name
		{
			get
			{
				return m_name;			
			}
		}
		public string PhysicalLocation
		{
			get
			{
				return m_physicalLocation;
			}

		}		
		public LiteSpeedBackupDeviceType Type
		{
			get{return m_type;}
		}
		#endregion

		#region System.Object Overrides

    public override string ToString()
    {
      if (!string.IsNullOrEmpty(m_name))
        return m_name;
        
      return m_physicalLocation;
		}


		#endregion
     #region IComparable Members

    public int CompareTo(object obj)
    {
      if (obj==null) return -1;
        
      
      if (false==(obj is BackupMedia))
        return -1;

      BackupMedia other=(BackupMedia)obj;
      if (0!=string.Compare(Name, other.Name)) 
        return -1;

      if (Type!=other.Type) 
        return -1;


      return 0 ;
    }

    #endregion
	}

}
