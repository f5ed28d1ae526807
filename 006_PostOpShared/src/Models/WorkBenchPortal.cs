/*
 * Gathers three counts, treating data and three DoctorAndCheckIn entries, keyed "top", "me" and
 * "newJoin" in JSON, into one object that Newtonsoft.Json fills. Each setter stores a new value
 * and raises PropertyChanged with the C# property name, skipping the event when the value is
 * unchanged, so a bound view refreshes only the parts that changed.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace PostOp.Shared.Models
{
  public class WorkBenchPortal : INotifyPropertyChanged
  {
    private int newPatientCount;
    private int unConfirmInviteCount;
    private int dynamicCount;
    private DoctorTreatingData treatingData;
    private DoctorAndCheckIn topDoctor;
    private DoctorAndCheckIn currentDoctor;
    private DoctorAndCheckIn newJoinedDoctor;

    [JsonProperty("newPatientCount")]
    public int NewPatientCount
    {
      get
      {
        return this.newPatientCount;
      }
      set
      {
        if (this.newPatientCount == value)
          return;
        this.newPatientCount = value;
        this.OnPropertyChanged("NewPatientCount");
      }
    }

    [JsonProperty("unConfirmInviteCount")]
    public int UnConfirmInviteCount
    {
      get
      {
        return this.unConfirmInviteCount;
      }
      set
      {
        if (this.unConfirmInviteCount == value)
          return;
        this.unConfirmInviteCount = value;
        this.OnPropertyChanged("UnConfirmInviteCount");
      }
    }

    [JsonProperty("dynamicCount")]
    public int DynamicCount
    {
      get
      {
        return this.dynamicCount;
      }
      set
      {
        if (this.dynamicCount == value)
          return;
        this.dynamicCount = value;
        this.OnPropertyChanged("DynamicCount");
      }
    }

    [JsonProperty("treatingData")]
    public DoctorTreatingData TreatingData
    {
      get
      {
        return this.treatingData;
      }
      set
      {
        // Object-typed properties are compared with ==, so a newly deserialized TreatingData
        // raises the event even if its contents match, unless its type defines its own equality.
        if (this.treatingData == value)
          return;
        this.treatingData = value;
        this.OnPropertyChanged("TreatingData");
      }
    }

    /// <summary>
    /// Changes inside the held DoctorAndCheckIn raise that object's own PropertyChanged, not this
    /// one's, so a listener here only learns when the whole entry is replaced.
    /// </summary>
    [JsonProperty("top")]
    public DoctorAndCheckIn TopDoctor
    {
      get
      {
        return this.topDoctor;
      }
      set
      {
        if (this.topDoctor == value)
          return;
        this.topDoctor = value;
        this.OnPropertyChanged("TopDoctor");
      }
    }

    /// <summary>
    /// The JSON key "me" maps to CurrentDoctor; the event carries "CurrentDoctor", which is the
    /// name bindings must use.
    /// </summary>
    [JsonProperty("me")]
    public DoctorAndCheckIn CurrentDoctor
    {
      get
      {
        return this.currentDoctor;
      }
      set
      {
        if (this.currentDoctor == value)
          return;
        this.currentDoctor = value;
        this.OnPropertyChanged("CurrentDoctor");
      }
    }

    [JsonProperty("newJoin")]
    public DoctorAndCheckIn NewJoinedDoctor
    {
      get
      {
        return this.newJoinedDoctor;
      }
      set
      {
        if (this.newJoinedDoctor == value)
          return;
        this.newJoinedDoctor = value;
        this.OnPropertyChanged("NewJoinedDoctor");
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void OnPropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler changedEventHandler = this.PropertyChanged;
      if (changedEventHandler == null)
        return;
      changedEventHandler((object) this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
