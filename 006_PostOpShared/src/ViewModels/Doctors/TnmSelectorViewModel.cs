/*
 * Backs a page for choosing a TNM stage: a staging scheme name plus T, N and M values, drawn from
 * a dictionary that maps each scheme name to its allowed T, N and M lists. Init receives that
 * dictionary and an optional code string. RefreshTnm then either parses the code into the scheme
 * and the three values, or falls back to the first scheme and its first entries. Changing
 * StageType re-derives the Has flags and moves each current value onto the new scheme's list.
 * OkCommand joins the picks back into an underscore-separated code, sends it under "TnmSelected"
 * and pops the page.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class TnmSelectorViewModel : BaseViewModel
    {
        /// <summary>
        /// Raised at the end of the StageType setter, after the Has flags and the T, N and M values
        /// have been brought in line with the new scheme.
        /// </summary>
        public EventHandler StageTypeChanged;
        public EventHandler StagesChanged;

        public TnmSelectorViewModel() : this(null, null, null)
        { }

        public TnmSelectorViewModel(INavigationService navigationService, IDialogService dialogService, IMessagingService messagingService) : base(navigationService, dialogService, messagingService)
        {
            // Starts with an empty scheme map, so members that read Stages, such as StageTypes,
            // have a dictionary before Init supplies the real one.
            this.Stages = new Dictionary<string, PostOp.Shared.Models.Stages>();
            Title = "TNM分期";
        }

        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init (arg1, arg2);

            // The as cast gives null when arg1 is not a dictionary of this exact type, and that
            // null replaces the empty map set in the constructor.
            var stages = arg1 as Dictionary<string, Stages> ;
            this.Stages = stages;

            // Stages is assigned first because RefreshTnm reads it; a null or empty code makes
            // RefreshTnm select the first scheme instead of parsing.
            var code = arg2 as string;
            this.RefreshTnm(code);
            
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            IsFirstAppear = false;
        }

        #region commands


        public ICommand changeTypeCommand;
        public ICommand ChangeTypeCommand {
            get {
                return changeTypeCommand ?? (changeTypeCommand = new Command (() => {
                }));
            }
        }

        public ICommand okCommand;
        public ICommand OkCommand {
            get {
                // Builds the code from the current picks, sends it with the disease message under
                // "TnmSelected", then pops this page.
                return okCommand ?? (okCommand = new Command (t => {
                    var code = GetTnmCode();
                    MessagingService.Send (DiseaseMessage.Instance, "TnmSelected", code);
                    NavigationService.PopAsync(true);
                }, 1000));
            }
        }

        #endregion



        #region public properties

        string stageType;

        public string StageType {
            get { return stageType; }
            set {
                if (string.Equals (stageType, value, StringComparison.Ordinal))
                    return;
                stageType = value;
                // These notifications go out before the flags and values below are updated, so
                // bindings on the Current lists see the new scheme first.
                OnPropertyChanged ("OkCommand");
                OnPropertyChanged ("CurrentStages");
                OnPropertyChanged ("CurrentTStaging");
                OnPropertyChanged ("CurrentNStaging");
                OnPropertyChanged ("CurrentMStaging");
                OnPropertyChanged ("StageType");

                // CurrentStages falls back to a new Stages for an empty or unknown key, so this
                // branch runs only when the map stores null under the key; then all three flags
                // are cleared and the values emptied.
                if (CurrentStages == null) {
                    HasTStage = false;
                    this.TStaging = string.Empty;
                    HasNStage = false;
                    this.NStaging = string.Empty;
                    HasMStage = false;
                    this.MStaging = string.Empty;
                } else {

                    // Each flag is true only for a non-empty list, and only then is the value
                    // checked; a scheme without a list leaves the old value in place. Example:
                    // switching to a scheme whose T list is T1, T2 while TStaging is T3 sets
                    // TStaging to T1, while a TStaging of T2 would be kept.
                    this.HasTStage = CurrentStages.TStaging != null && CurrentStages.TStaging.Length > 0;
                    if (this.HasTStage) {
                        this.TStaging = SearchStage (CurrentStages.TStaging, this.TStaging);
                    }

                    this.HasNStage = CurrentStages.NStaging != null && CurrentStages.NStaging.Length > 0;
                    if (this.HasNStage) {
                        this.NStaging = SearchStage (CurrentStages.NStaging, this.NStaging);
                    }

                    this.HasMStage = CurrentStages.MStaging != null && CurrentStages.MStaging.Length > 0;
                    if (this.HasMStage) {
                        this.MStaging = SearchStage (CurrentStages.MStaging, this.MStaging);
                    }
                }

                if (this.StageTypeChanged != null) {
                    this.StageTypeChanged (this, new EventArgs ());
                }
            }
        }

        /// <summary>
        /// Returns stage if it equals an entry of stages, otherwise the first entry, so stages must
        /// hold at least one element; the setter checks this before calling. A null stage never
        /// counts as found, because the match would itself be null, so it also yields the first
        /// entry.
        /// </summary>
        string SearchStage(string[] stages,string stage)
        {
            var stagesList = stages.ToList ();
            if (stagesList.FirstOrDefault (s => s == stage) != null) {
                return stage;
            } else {
                return stages [0];
            }
        }



        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        String tStaging;
        public string TStaging {
            get { return tStaging; }
            set {
                if (string.Equals (tStaging, value, StringComparison.Ordinal))
                    return;
                tStaging = value;
                OnPropertyChanged ("OkCommand");
                OnPropertyChanged ("TStaging");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        String nStaging;
        public string NStaging {
            get { return nStaging; }
            set {
                if (string.Equals (nStaging, value, StringComparison.Ordinal))
                    return;
                nStaging = value;
                OnPropertyChanged ("OkCommand");
                OnPropertyChanged ("NStaging");
            }
        }




        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        string mStaging;
        public string MStaging {
            get { return mStaging; }
            set {
                if (string.Equals (mStaging, value, StringComparison.Ordinal))
                    return;
                mStaging = value;
                OnPropertyChanged ("OkCommand");
                OnPropertyChanged ("MStaging");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Dictionary<string, Stages> stages;

        public Dictionary<string, Stages> Stages {
            get { return stages; }
            set {
                // Compares by reference, so a different dictionary with the same contents still
                // raises every dependent notification, including StageTypes.
                if (stages == value)
                    return;
                stages = value;
                OnPropertyChanged ("CurrentStages");
                OnPropertyChanged ("OkCommand");
                OnPropertyChanged ("CurrentTStaging");
                OnPropertyChanged ("CurrentNStaging");
                OnPropertyChanged ("CurrentMStaging");
                OnPropertyChanged ("StageTypes");
                OnPropertyChanged ("Stages");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool hasTStage;
        public bool HasTStage {
            get { return hasTStage; }
            set {
                if (hasTStage == value)
                    return;
                hasTStage = value;
                OnPropertyChanged ("HasTStage");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool hasNStage;
        public bool HasNStage {
            get { return hasNStage; }
            set {
                if (hasNStage == value)
                    return;
                hasNStage = value;
                OnPropertyChanged ("OkCommand");
                OnPropertyChanged ("HasNStage");
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        bool hasMStage;
        public bool HasMStage {
            get { return hasMStage; }
            set {
                if (hasMStage == value)
                    return;
                hasMStage = value;
                OnPropertyChanged ("HasMStage");
            }
        }

        /// <summary>
        /// Looks the scheme up on each read; for an empty StageType or one not in the map it
        /// returns a fresh Stages rather than null, so callers get an object unless the map itself
        /// holds null.
        /// </summary>
        public Stages CurrentStages { 
            get { 
                if (!string.IsNullOrEmpty (StageType) && Stages.ContainsKey (StageType)) {
                    return Stages [StageType];
                }


                return new Stages();
            } 
        }

        public string[] CurrentTStaging { 
            get { 
                // Given the fallback in CurrentStages, this is true only when the map stores null
                // under StageType; otherwise the scheme's own array is returned, which may itself
                // be null.
                if (CurrentStages == null) {
                    return new string[0];
                }
                return CurrentStages.TStaging; 
            } 
        }

        public string[] CurrentNStaging { 
            get { 
                if (CurrentStages == null) {
                    return new string[0];
                }
                return CurrentStages.NStaging; 
            } 
        }

        public string[] CurrentMStaging { 
            get { 
                if (CurrentStages == null) {
                    return new string[0];
                }
                return CurrentStages.MStaging; 
            } 
        }

        public string[] StageTypes { 
            get { 
                // Scheme names in the dictionary's enumeration order; the no-code path of
                // RefreshTnm takes the first entry of the same enumeration.
                return Stages.Select (s => s.Key).ToArray (); 
            } 
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Func<string> getValues;
        public Func<string> GetValues {
            get { return getValues; }
            set {
                if (getValues == value)
                    return;
                getValues = value;
                OnPropertyChanged ("GetValues");
            }
        }

        #endregion

    /// <summary>
    /// Re-derives HasNStage from the current scheme, so the code has four parts only if that scheme
    /// lists N values. Example: StageType A with T1, N0 and M0 gives A_T1_N0_M0, and a scheme
    /// without N gives A_T1_M0. RefreshTnm reads both forms back, which holds only while no part
    /// contains an underscore.
    /// </summary>
    string GetTnmCode ()
        {
            string tnmCode = string.Empty;
            HasNStage = CurrentStages.NStaging != null && CurrentStages.NStaging.Length > 0;
            if (HasNStage) {
                tnmCode = string.Format ("{0}_{1}_{2}_{3}", StageType, this.TStaging, this.NStaging, this.MStaging);
            } else {
                tnmCode = string.Format ("{0}_{1}_{2}", StageType, this.TStaging, this.MStaging);
            }

            return tnmCode;
        }

        public void RefreshTnm(string code)
        {
            if (!string.IsNullOrEmpty (code)) {
                // Empty pieces are dropped, so a code such as A__M0 yields two pieces and matches
                // neither branch, leaving the state unchanged; any count other than three or four
                // is ignored the same way.
                var codes = code.Split (new string [] { "_" }, StringSplitOptions.RemoveEmptyEntries);
                if (codes.Length == 4) {
                    // The four-part form implies an N value, so HasNStage is forced on without
                    // consulting the scheme.
                    HasNStage = true;
                    // Writes the field, not StageType, so the setter's snap-to-first-value is
                    // skipped and the parsed T, N and M values are kept as given, even if the
                    // scheme does not list them. The scheme's notifications are raised here
                    // instead, before the values, so the pickers hold the lists they pick from.
                    this.stageType = codes [0];
                    OnPropertyChanged ("StageType");
                    OnPropertyChanged ("CurrentStages");
                    OnPropertyChanged ("CurrentTStaging");
                    OnPropertyChanged ("CurrentNStaging");
                    OnPropertyChanged ("CurrentMStaging");
                    this.TStaging = codes [1];
                    this.NStaging = codes [2];
                    this.MStaging = codes [3];
                    // The flags follow the scheme's lists, not the parsed values, so a parsed T
                    // stays in TStaging even when HasTStage turns false.
                    HasTStage = Stages != null && CurrentTStaging != null && CurrentTStaging.Length > 0;
                    HasMStage = Stages != null && CurrentMStaging != null && CurrentMStaging.Length > 0;
                } 

                // Three parts mean no N part: NStaging is cleared, while HasNStage keeps whatever
                // value it held before.
                if (codes.Length == 3) {
                    this.stageType = codes [0];
                    OnPropertyChanged ("StageType");
                    OnPropertyChanged ("CurrentStages");
                    OnPropertyChanged ("CurrentTStaging");
                    OnPropertyChanged ("CurrentNStaging");
                    OnPropertyChanged ("CurrentMStaging");
                    this.TStaging = codes [1];
                    this.NStaging = string.Empty;
                    this.MStaging = codes [2];
                    HasTStage = Stages != null && CurrentTStaging != null && CurrentTStaging.Length > 0;
                    HasMStage = Stages != null && CurrentMStaging != null && CurrentMStaging.Length > 0;
                }
            } else {
                // With no code, the first scheme is chosen through the StageType setter, and T and
                // M are then forced to that scheme's first entries, which must exist since they
                // are indexed without a length check.
                if (Stages != null && Stages.Count > 0) {
                    var firstStage = Stages.FirstOrDefault ();
                    this.StageType = firstStage.Key;
                    this.TStaging = firstStage.Value.TStaging [0];
                    // N is set only when the scheme lists N values; otherwise the previous
                    // NStaging stays as it was.
                    if (firstStage.Value.NStaging != null && firstStage.Value.NStaging.Length > 0) {
                        this.NStaging = firstStage.Value.NStaging [0];
                    }
                    this.MStaging = firstStage.Value.MStaging [0];
                }
            }
        }
    }
}
