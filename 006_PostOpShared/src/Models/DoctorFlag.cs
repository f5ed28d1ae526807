/*
 * Holds one flag about a patient as a bindable object read from JSON. Each property maps to a
 * camel-case JSON key through JsonProperty. Each setter raises PropertyChanged with that
 * property's name only when the stored value actually changes. The creation time goes through
 * UnixDateTimeConverter in both directions, and subscribers to the change event are kept out of
 * binary serialization.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace PostOp.Shared.Models
{
    public class DoctorFlag : INotifyPropertyChanged
    {
        private long _id;
        /// <summary>
        /// 给医生看的flag的id
        /// </summary>
        [JsonProperty("id")]
        public long Id
        {
            get { return _id; }
            set
            {
                // Returning early on an equal value means assigning the current value raises no
                // event, which avoids redundant binding updates; every setter in this class
                // follows the same compare, store, notify order.
                if (_id == value)
                    return;

                _id = value;
                OnPropertyChanged("Id");
            }
        }

        private long _patientId;
        /// <summary>
        /// 病人的id
        /// </summary>
        [JsonProperty("patientId")]
        public long PatientId
        {
            get { return _patientId; }
            set
            {
                if (_patientId == value)
                    return;

                _patientId = value;
                OnPropertyChanged("PatientId");
            }
        }


        private long _doctorId;
        /// <summary>
        /// 医生的id
        /// </summary>
        [JsonProperty("doctorId")]
        public long doctorId
        {
            get { return _doctorId; }
            set
            {
                if (_doctorId == value)
                    return;

                _doctorId = value;
                OnPropertyChanged("doctorId");
            }
        }
        private string _patientName;
        /// <summary>
        /// 病人姓名
        /// </summary>
        [JsonProperty("patientName")]
        public string PatientName
        {
            get { return _patientName; }
            set
            {
                if (_patientName == value)
                    return;

                _patientName = value;
                OnPropertyChanged("PatientName");
            }
        }

        private string _patientPhoto;
        /// <summary>
        /// 病人头像url
        /// </summary>
        [JsonProperty("patientPhoto")]
        public string PatientPhoto
        {
            get { return _patientPhoto; }
            set
            {
                if (_patientPhoto == value)
                    return;

                _patientPhoto = value;
                OnPropertyChanged("PatientPhoto");
            }
        }

        private string _message;
        /// <summary>
        /// 显示给医生看的信息
        /// </summary>
        [JsonProperty("message")]
        public string Message
        {
            get { return _message; }
            set
            {
                if (_message == value)
                    return;

                _message = value;
                OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// flag创建时间
        /// </summary>
        private DateTime? _created;
        /// <summary>
        /// The converter decides how the JSON "created" value becomes a DateTime and back; a null
        /// value stays null on the property.
        /// </summary>
        [JsonProperty("created")]
        [JsonConverter(typeof(PostOp.Shared.Helpers.UnixDateTimeConverter))]
        public DateTime? Created
        {
            get { return _created; }
            set
            {
                // Lifted nullable equality treats two nulls as equal and a null against a date as
                // unequal, so setting null once on an existing time raises exactly one event.
                if (_created == value)
                    return;

                _created = value;
                OnPropertyChanged("Created");
            }
        }

        private int _flagnumber;
        /// <summary>
        /// 病人的序号
        /// </summary>
        [JsonProperty("flagNumber")]
        public int FlagNumber
        {
            get { return _flagnumber; }
            set
            {
                if (_flagnumber == value)
                    return;

                _flagnumber = value;
                OnPropertyChanged("FlagNumber");
            }
        }




        /// <summary>
        /// The field target applies NonSerialized to the event's compiler-generated backing
        /// delegate, so handlers are excluded from binary serialization; Json.NET does not
        /// serialize events either way.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first means an unsubscribe on another thread between the null
            // check and the call cannot leave a null to invoke.
            var temp = PropertyChanged;
            if (temp != null)
                temp(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
