/*
 * Holds a doctor's card together with two check-ins, filled from the JSON keys "doctor",
 * "historyCheckIn" and "currentCheckIn" by Newtonsoft.Json. Each setter raises PropertyChanged
 * only when the assigned value differs under ==.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace PostOp.Shared.Models
{
  public class DoctorAndAllCheckIn : INotifyPropertyChanged
  {
    private DoctorCard doctorCard;
    private DoctorCheckIn historyCheckIn;
    private DoctorCheckIn lastCheckIn;

    [JsonProperty("doctor")]
    public DoctorCard DoctorCard
    {
      get
      {
        return this.doctorCard;
      }
      set
      {
        if (this.doctorCard == value)
          return;
        this.doctorCard = value;
        this.OnPropertyChanged("DoctorCard");
      }
    }

    [JsonProperty("historyCheckIn")]
    public DoctorCheckIn HistoryCheckIn
    {
      get
      {
        return this.historyCheckIn;
      }
      set
      {
        if (this.historyCheckIn == value)
          return;
        this.historyCheckIn = value;
        this.OnPropertyChanged("HistoryCheckIn");
      }
    }

    /// <summary>
    /// The JSON key "currentCheckIn" fills LastCheckIn, but the event carries the C# name, so
    /// bindings must use "LastCheckIn".
    /// </summary>
    [JsonProperty("currentCheckIn")]
    public DoctorCheckIn LastCheckIn
    {
      get
      {
        return this.lastCheckIn;
      }
      set
      {
        if (this.lastCheckIn == value)
          return;
        this.lastCheckIn = value;
        this.OnPropertyChanged("LastCheckIn");
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    public virtual void OnPropertyChanged(string propertyName)
    {
      // Copying the delegate to a local first means a handler removed between the null check and
      // the call cannot cause a null invocation.
      PropertyChangedEventHandler changedEventHandler = this.PropertyChanged;
      if (changedEventHandler == null)
        return;
      changedEventHandler((object) this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
