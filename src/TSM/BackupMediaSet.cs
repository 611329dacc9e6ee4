/*
 * Describes one backup media set. The constructor fixes the name, description, family count, the
 * sequence numbers and the date. The list of backup sets and the LiteSpeed flag are filled in
 * afterwards. Each of these two has a read-only property and a separately named writable one:
 * BackupContentSet (set only) and IsLiteSpeedMediaSetSet. Both properties in each pair share a
 * single field.
 */
namespace Quest.MaintenancePlan.Interfaces.TSM
{
  using System;
  using System.Collections.Generic;

	[Serializable]	
	public class BackupMediaSet : IBackupMediaSet
	{
    string m_name;
    string m_description;
    int m_familyCount;
    int m_familySequenceNumber;
    int m_mediaSequenceNumber;
    DateTime m_date;
    /// <summary>
    /// Stays null until BackupContentSet is assigned. The assigned list is stored by reference, so
    /// later changes to it show through BackupContent.
    /// </summary>
    IList<IBackupSet> m_backupContent;
    bool m_isLiteSpeedMediaSet;

	  
    public BackupMediaSet(string name,string description, int familyCount, int familySequenceNumber, int mediaSequenceNumber, DateTime date)
    {
      m_name = name;
      m_description = description;
      m_familyCount = familyCount;
      m_familySequenceNumber = familySequenceNumber;
      m_mediaSequenceNumber = mediaSequenceNumber;
      m_date = date;
    }

    public string Name
    {
      get { return m_name; }
    }
    public string Description
    {
      get { return m_description; }
    }
    public int FamilyCount
    {
      get { return m_familyCount; }
    }
    public int FamilySequenceNumber
    {
      get { return m_familySequenceNumber; }
    }

    public int MediaSequenceNumber
    {
      get { return m_mediaSequenceNumber; }
    }

    public DateTime Date
    {
      get { return m_date; }
    }

    public IList<IBackupSet> BackupContent
    {
      get { return m_backupContent; }
    }


    public IList<IBackupSet> BackupContentSet
    {
      set { m_backupContent = value; }
    }

    public bool IsLiteSpeedMediaSet
    {
      get { return m_isLiteSpeedMediaSet; }
    }
    public bool IsLiteSpeedMediaSetSet
    {
      get { return m_isLiteSpeedMediaSet; }
      set { m_isLiteSpeedMediaSet = value; }
    }
	}

}
