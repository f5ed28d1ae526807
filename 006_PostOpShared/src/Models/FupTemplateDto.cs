/*
 * A template record that can be bound to a UI and sent as JSON. It holds JSON-mapped fields (id,
 * name, comment, team, department, public flag) and UI-only state (selection and two commands)
 * that JsonIgnore leaves out of JSON. Each setter compares the new value with the stored one and
 * only on a change stores it and raises PropertyChanged with the property's name. ToString gives
 * the department name, or null when that is blank.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Windows.Input;


namespace PostOp.Shared.Models
{
    public class FupTemplateDto:INotifyPropertyChanged
    {
        /// <summary>
        /// Nullable, so a template can exist without an id, for example when the JSON "id" is null
        /// or absent.
        /// </summary>
        private long? id;
        private string name;
        private string comment;
        private long teamId;
        private string teamName;
        private string departmentCode;
        private string departmentName;
        private bool isPublic;
        private bool isSelected;
        private ICommand deleteCommand;
        private ICommand goToHtmlTemplate;

        public FupTemplateDto()
        {

        }



        [JsonProperty("id")]
        public long? Id
        {
            get { return id; }
            set
            {
                // The static object Equals compares the two long? values, so assigning the same
                // number again, or null over null, raises no event.
                if (Equals(id, value))
                {
                    return;
                }
                id = value;
                OnPropertyChanged("Id");
            }
        }

        [JsonProperty("name")]
        public string Name
        {
            get { return name; }
            set
            {
                // Ordinal comparison treats strings that differ only in letter case as different,
                // so they raise an event, while null over null does not.
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }
                name = value; OnPropertyChanged("Name");
            }
        }

        [JsonProperty("comment")]
        public string Comment
        {
            get { return comment; }
            set
            {
                if (string.Equals(comment, value, StringComparison.Ordinal))
                {
                    return;
                }
                comment = value; OnPropertyChanged("Comment");
            }
        }

        [JsonProperty("teamId")]
        public long TeamId
        {
            get { return teamId; }
            // The same change guard as the other setters, written on one line, because the value
            // is a plain long compared with ==.
            set { if (teamId == value) return; teamId = value; OnPropertyChanged("TeamId"); }
        }
        [JsonProperty("teamName")]
        public string TeamName
        {
            get { return teamName; }
            set
            {
                if (string.Equals(teamName, value, StringComparison.Ordinal))
                {
                    return;
                }
                teamName = value; OnPropertyChanged("TeamName");
            }
        }

        [JsonProperty("departmentCode")]
        public string DepartmentCode
        {
            get { return departmentCode; }
            set
            {
                if (string.Equals(departmentCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                departmentCode = value; OnPropertyChanged("DepartmentCode");
            }
        }
        [JsonProperty("departmentName")]
        public string DepartmentName
        {
            get { return departmentName; }
            set
            {
                if (string.Equals(departmentName, value, StringComparison.Ordinal))
                {
                    return;
                }
                departmentName = value; OnPropertyChanged("DepartmentName");
            }
        }

        /// <summary>
        /// The JSON key "public" differs from the property name IsPublic, so the attribute is what
        /// maps them.
        /// </summary>
        [JsonProperty("public")]
        public bool IsPublic
        {
            get { return isPublic; }
            set
            {
                if (isPublic == value) return;
                isPublic = value;
                OnPropertyChanged("IsPublic");
            }
        }
        /// <summary>
        /// 在编辑当前模版时
        /// 标记当前模版配置是什么科室的
        /// 便于再次调用时匹配科室默认模版
        /// </summary>
        [JsonIgnore]
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // This is UI state only and is never written to or read from JSON, so it resets on
                // each deserialized copy.
                if (isSelected == value) return;

                isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>
        /// The command is attached at run time by whoever shows the template, and JsonIgnore keeps
        /// it out of JSON.
        /// </summary>
        [JsonIgnore]
        public ICommand DeleteCommand
        {
            get { return deleteCommand; }
            set
            {
                // Commands are compared by reference, so assigning a new instance of an equivalent
                // command still raises an event.
                if (deleteCommand == value) return;

                deleteCommand = value;
                OnPropertyChanged("DeleteCommand");
            }
        }

        [JsonIgnore]
        public ICommand GoToHtmlTemplate
        {
            get { return goToHtmlTemplate; }
            set
            {
                if (goToHtmlTemplate == value) return;

                goToHtmlTemplate = value;
                OnPropertyChanged("GoToHtmlTemplate");
            }
        }

        public override string ToString()
        {
            // Returns null instead of an empty or whitespace-only string; for example, a
            // DepartmentName of "  " gives null.
            return string.IsNullOrWhiteSpace(DepartmentName) ? null : DepartmentName;
        }


        /// <summary>
        /// The field: target puts NonSerialized on the event's delegate field, so serializers that
        /// honor it skip the subscribed handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Setters pass names as string literals, and each must match its property name exactly or
        /// bindings will not refresh.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
