/*
 * Models a team as a bindable object that Newtonsoft fills from JSON and that views observe
 * through PropertyChanged. Because serialization is opt-in, only members carrying JsonProperty
 * travel in JSON; selection, doctors, command and last-item flags are view state set by the
 * caller. The group helpers work on Groups in place, looking groups up by Id and toggling each
 * TeamGroup's Selected flag, so Groups must be assigned before any of them is called. Deselecting
 * the team clears every group's selection, tying the team flag to its groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Newtonsoft.Json;
using System.ComponentModel;

namespace PostOp.Shared.Models
{
    /// <summary>
    /// Team.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Team : INotifyPropertyChanged
    {
        #region Properties

        int id;

        [JsonProperty("teamId")]
        public int Id
        {
            get { return id; }
            set
            {
                if (id == value)
                {
                    return;
                }
                id = value;
                OnPropertyChanged("Id");
            }
        }

        string name;

        [JsonProperty("teamName")]
        public string Name
        {
            get { return name; }
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }
                name = value;
                OnPropertyChanged("Name");
            }
        }

        int code;

        [JsonProperty("teamCode")]
        public int Code
        {
            get { return code; }
            set
            {
                if (code == value)
                {
                    return;
                }
                code = value;
                OnPropertyChanged("Code");
            }
        }

        string sectionNameDisplay;

        /// <summary>
        /// Fed from the JSON key "departmentName", and HospitalNameDisplay below from
        /// "hospitalName", so these property names do not match the wire names.
        /// </summary>
        [JsonProperty("departmentName")]
        public string SectionNameDisplay
        {
            get { return sectionNameDisplay; }
            set
            {
                if (string.Equals(sectionNameDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }
                sectionNameDisplay = value;
                OnPropertyChanged("SectionNameDisplay");
            }
        }

        string hospitalNameDisplay;

        [JsonProperty("hospitalName")]
        public string HospitalNameDisplay
        {
            get { return hospitalNameDisplay; }
            set
            {
                if (string.Equals(hospitalNameDisplay, value, StringComparison.Ordinal))
                {
                    return;
                }
                hospitalNameDisplay = value;
                OnPropertyChanged("HospitalNameDisplay");
            }
        }

        int doctorNumber;

        /// <summary>
        /// Gets or sets the number of doctors.
        /// </summary>
        /// <value>The number.</value>
        [JsonProperty("doctorNumber")]
        public int DoctorNumber
        {
            get { return doctorNumber; }
            set
            {
                if (doctorNumber == value)
                {
                    return;
                }
                doctorNumber = value;
                OnPropertyChanged("DoctorNumber");
            }
        }

        bool isPublic;

        [JsonProperty("isPublic")]
        public bool IsPublic
        {
            get { return isPublic; }
            set
            {
                if (isPublic == value)
                {
                    return;
                }
                isPublic = value;
                OnPropertyChanged("IsPublic");
            }
        }

        string leader;

        [JsonProperty("leader")]
        public string Leader
        {
            get { return leader; }
            set
            {
                if (string.Equals(leader, value, StringComparison.Ordinal))
                {
                    return;
                }
                leader = value;
                OnPropertyChanged("Leader");
            }
        }

        string leaderPhoto;

        [JsonProperty("leaderPhoto")]
        public string LeaderPhoto
        {
            get { return leaderPhoto; }
            set
            {
                if (string.Equals(leaderPhoto, value, StringComparison.Ordinal))
                {
                    return;
                }
                leaderPhoto = value;
                OnPropertyChanged("LeaderPhoto");
            }
        }

        List<TeamGroup> groups;

        [JsonProperty("teamGroups")]
        public List<TeamGroup> Groups
        {
            get { return groups; }
            set
            {
                // Only a different list instance counts as a change; adding or removing groups
                // inside the current list, as AddGroup and DeleteGroup do, raises no notification.
                if (groups == value)
                {
                    return;
                }
                groups = value;
                OnPropertyChanged("Groups");
            }
        }

        bool isPublicDisplay;

        /// <summary>
        /// Mapped to the JSON key "public" and backed by its own field, separate from IsPublic
        /// under "isPublic"; the two are never synchronized here.
        /// </summary>
        [JsonProperty("public")]
        public bool Public
        {
            get { return isPublicDisplay; }
            set
            {
                if (isPublicDisplay == value)
                {
                    return;
                }
                isPublicDisplay = value;
                OnPropertyChanged("Public");
            }
        }

        TeamDoctorStatus userStatus;

        [JsonProperty("userStatus")]
        public TeamDoctorStatus UserStatus
        {
            get { return userStatus; }
            set
            {
                if (userStatus == value)
                {
                    return;
                }
                userStatus = value;
                OnPropertyChanged("UserStatus");
            }
        }

        /// <summary>
        /// Returns Name unchanged, so it is null until a name is set.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        #endregion

        #region Group Helpers

        bool selected;

        [JsonIgnore]
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected == value)
                {
                    return;
                }
                selected = value;
                OnPropertyChanged("Selected");

                // The notification for Selected goes out before the groups are cleared; selecting
                // the team leaves group flags untouched, while deselecting resets all of them
                // through ClearSelectedGroups, which requires Groups to be non-null.
                if (!selected)
                {
                    ClearSelectedGroups();
                }
            }
        }

        public void AddGroup(TeamGroup group)
        {
            // A null group is ignored; otherwise the group is stamped with this team's Id before
            // being appended, so it points at its owner even if it came from elsewhere. Duplicates
            // are not checked, so adding the same group twice lists it twice.
            if (group == null)
            {
                return;
            }
            group.TeamId = Id;
            Groups.Add(group);
        }

        public void DeleteGroup(int groupId)
        {
            // Removes only the first group with a matching Id; an unknown Id leaves the list
            // unchanged.
            var group = Groups.FirstOrDefault(g => g.Id == groupId);
            if (group != null)
            {
                Groups.Remove(group);
            }
        }

        public string GetGroupDisplay(List<int> selectedGroupIds)
        {
            // Builds Name followed by ":" and then appends each found group's name followed by
            // "|", skipping unknown ids; TrimEnd then strips every trailing ':' and '|'. Example:
            // Name "Ward", ids [3, 9] where only 3 exists as "Night" gives "Ward:Night|" then
            // "Ward:Night"; no matches gives "Ward:" then "Ward". Ids are used in list order, and
            // a repeated id appears again.
            string groupDisplay = Name + ":";
            foreach (var id in selectedGroupIds)
            {
                var group = Groups.FirstOrDefault(g => g.Id == id);
                if (group != null)
                {
                    groupDisplay = groupDisplay + group.Name + "|";
                }
            }
                
            groupDisplay = groupDisplay.TrimEnd(':', '|');
            return groupDisplay;
        }

        public void ClearSelectedGroups()
        {
            foreach (var group in Groups)
            {
                group.Selected = false;
            }
        }

        public void ClearGroupSelected(int groupId)
        {
            var group = Groups.FirstOrDefault(g => g.Id == groupId);
            if (group == null)
                return;
            group.Selected = false;
        }

        public void SetGroupSelected(List<int> selectedGroupIds)
        {
            // Clearing first makes the selection match exactly the given ids that exist in Groups
            // rather than adding to an earlier selection; unknown ids are skipped and duplicates
            // are harmless.
            ClearSelectedGroups();

            foreach (var id in selectedGroupIds)
            {
                SetGroupSelected(id);            
            }
        }

        public void SetGroupSelected(int groupId)
        {
            var group = Groups.FirstOrDefault(g => g.Id == groupId);
            if (group == null)
                return;
            group.Selected = true;
        }

        public bool ReverseGroupSelected(int groupId)
        {
            // Returns the group's new Selected state, or false when no group has the Id, so a
            // false result alone does not tell a missing group from one just deselected.
            var group = Groups.FirstOrDefault(g => g.Id == groupId);
            if (group == null)
                return false;
            group.Selected = !group.Selected;
            return group.Selected;
        }

        #endregion

        #region DataSource

        List<TeamDoctor> doctors;

        /// <summary>
        /// Not serialized; filled by the caller, and like Groups only a new list instance raises a
        /// notification.
        /// </summary>
        [JsonIgnore]
        public List<TeamDoctor> Doctors
        {
            get { return doctors; }
            set
            {
                if (doctors == value)
                {
                    return;
                }
                doctors = value;
                OnPropertyChanged("Doctors");
            }
        }

        ICommand itemSelectedCommand;

        [JsonIgnore]
        public ICommand ItemSelectedCommand
        {
            get { return itemSelectedCommand; }
            set
            {
                if (itemSelectedCommand == value)
                {
                    return;
                }
                itemSelectedCommand = value;
                OnPropertyChanged("ItemSelectedCommand");
            }
        }

        bool isLastItem;

        /// <summary>
        /// Set by the caller and excluded from JSON; nothing here computes it.
        /// </summary>
        [JsonIgnore]
        public bool IsLastItem
        {
            get { return isLastItem; }
            set
            {
                if (isLastItem == value)
                {
                    return;
                }
                isLastItem = value;
                OnPropertyChanged("IsLastItem");
            }
        }

        #endregion

        #region Property Changed

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached; every setter above calls it with its
        /// property's name as a literal string, so renaming a property means updating that string
        /// too.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
