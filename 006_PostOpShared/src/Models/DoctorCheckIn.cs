/*
 * Records one doctor check-in as read from JSON: ids, nullable check-in, check-out and creation
 * times, a work-time count, a current flag and two optional ranks. Each setter compares the
 * incoming value with the stored one and raises PropertyChanged with the property's C# name only
 * when they differ, so bindings refresh once per real change. The three times pass through
 * UnixDateTimeConverter on the way in and out.
 */
using System;
using Newtonsoft.Json;
using PostOp.Shared.Helpers;
using System.ComponentModel;

namespace PostOp.Shared.Models
{
  public class DoctorCheckIn : INotifyPropertyChanged
  {
    /// <summary>
    /// When a JSON key is absent its setter is never called, so non-nullable fields keep 0 or false
    /// and nullable ones stay null.
    /// </summary>
    private int id;
    private int doctorId;
    private DateTime? checkInTime;
    private DateTime? checkOutTime;
    private DateTime? created;
    private int workTimeCount;
    private bool isCurrent;
    private int? sameDeptRank;
    private int? allDeptRank;

    [JsonProperty("id")]
    public int Id
    {
      get
      {
        return this.id;
      }
      set
      {
        if (this.id == value)
          return;
        this.id = value;
        this.OnPropertyChanged("Id");
      }
    }

    [JsonProperty("doctorId")]
    public int DoctorId
    {
      get
      {
        return this.doctorId;
      }
      set
      {
        if (this.doctorId == value)
          return;
        this.doctorId = value;
        this.OnPropertyChanged("DoctorId");
      }
    }

    [JsonProperty("checkInTime")]
    [JsonConverter(typeof (UnixDateTimeConverter))]
    public DateTime? CheckInTime
    {
      get
      {
        return this.checkInTime;
      }
      set
      {
        DateTime? nullable1 = this.checkInTime;
        DateTime? nullable2 = value;
        // Treats the values as equal when both are null or both hold the same DateTime; e.g. null
        // to null or 08:00 to 08:00 returns silently, while null to 08:00 or 08:00 to null stores
        // the value and raises the event.
        if ((nullable1.HasValue == nullable2.HasValue ? (nullable1.HasValue ? (nullable1.GetValueOrDefault() == nullable2.GetValueOrDefault() ? true : false) : true) : false))
          return;
        this.checkInTime = value;
        this.OnPropertyChanged("CheckInTime");
      }
    }

    [JsonProperty("checkOutTime")]
    [JsonConverter(typeof (UnixDateTimeConverter))]
    public DateTime? CheckOutTime
    {
      get
      {
        return this.checkOutTime;
      }
      set
      {
        DateTime? nullable1 = this.checkOutTime;
        DateTime? nullable2 = value;
        // Same equality rule as CheckInTime, so clearing a check-out time to null is reported as a
        // change.
        if ((nullable1.HasValue == nullable2.HasValue ? (nullable1.HasValue ? (nullable1.GetValueOrDefault() == nullable2.GetValueOrDefault() ? true : false) : true) : false))
          return;
        this.checkOutTime = value;
        this.OnPropertyChanged("CheckOutTime");
      }
    }

    [JsonProperty("created")]
    [JsonConverter(typeof (UnixDateTimeConverter))]
    public DateTime? Created
    {
      get
      {
        return this.created;
      }
      set
      {
        DateTime? nullable1 = this.created;
        DateTime? nullable2 = value;
        if ((nullable1.HasValue == nullable2.HasValue ? (nullable1.HasValue ? (nullable1.GetValueOrDefault() == nullable2.GetValueOrDefault() ? true : false) : true) : false))
          return;
        this.created = value;
        this.OnPropertyChanged("Created");
      }
    }

    [JsonProperty("workTimeCount")]
    public int WorkTimeCount
    {
      get
      {
        return this.workTimeCount;
      }
      set
      {
        if (this.workTimeCount == value)
          return;
        this.workTimeCount = value;
        this.OnPropertyChanged("WorkTimeCount");
      }
    }

    [JsonProperty("isCurrent")]
    public bool IsCurrent
    {
      get
      {
        return this.isCurrent;
      }
      set
      {
        if (this.isCurrent == value)
          return;
        this.isCurrent = value;
        this.OnPropertyChanged("IsCurrent");
      }
    }

    [JsonProperty("sameDeptRank")]
    public int? SameDeptRank
    {
      get
      {
        return this.sameDeptRank;
      }
      set
      {
        int? nullable1 = this.sameDeptRank;
        int? nullable2 = value;
        // A missing rank differs from 0 here: null to 0 raises the event because HasValue differs,
        // while 3 to 3 does not.
        if ((nullable1.HasValue == nullable2.HasValue ? (nullable1.HasValue ? (nullable1.GetValueOrDefault() == nullable2.GetValueOrDefault() ? true : false) : true) : false))
          return;
        this.sameDeptRank = value;
        this.OnPropertyChanged("SameDeptRank");
      }
    }

    [JsonProperty("allDeptRank")]
    public int? AllDeptRank
    {
      get
      {
        return this.allDeptRank;
      }
      set
      {
        int? nullable1 = this.allDeptRank;
        int? nullable2 = value;
        if ((nullable1.HasValue == nullable2.HasValue ? (nullable1.HasValue ? (nullable1.GetValueOrDefault() == nullable2.GetValueOrDefault() ? true : false) : true) : false))
          return;
        this.allDeptRank = value;
        this.OnPropertyChanged("AllDeptRank");
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    
    /// <summary>
    /// Setters call this after storing the field, so handlers that read the property see the new
    /// value; the local copy guards against the event being emptied between the check and the call.
    /// </summary>
    public virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler changedEventHandler = this.PropertyChanged;
      if (changedEventHandler == null)
        return;
      changedEventHandler((object) this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
