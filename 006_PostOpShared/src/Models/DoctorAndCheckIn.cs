/*
 * Pairs one doctor's card with a single check-in, read from the JSON keys "doctor" and "checkIn".
 * Each setter ignores a repeated assignment of the same value and otherwise notifies listeners
 * through the virtual OnPropertyChanged.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace PostOp.Shared.Models
{
  public class DoctorAndCheckIn : INotifyPropertyChanged
  {
    private DoctorCard doctorCard;
    private DoctorCheckIn doctorCheckIn;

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

    [JsonProperty("checkIn")]
    public DoctorCheckIn DoctorCheckIn
    {
      get
      {
        return this.doctorCheckIn;
      }
      set
      {
        if (this.doctorCheckIn == value)
          return;
        this.doctorCheckIn = value;
        this.OnPropertyChanged("DoctorCheckIn");
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Virtual so a subclass can extend notification; with no subscribers the call does nothing.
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
