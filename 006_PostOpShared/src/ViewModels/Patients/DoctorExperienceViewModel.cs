/*
 * Loads one doctor's statistics from the patient team service and turns them into bindable chart
 * rows: an operation count, a pie list of disease shares and a bar list of patient counts per
 * disease. Init stores the doctor id and starts the async load. GetCurrentDoctorStatistics fills
 * both ObservableCollections, then sets HasData and raises LoadComplete. Percentages in both
 * charts are taken against OperationCount, so that value is assigned before either list is built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    public partial class DoctorExperienceViewModel : BaseViewModel
    {
        IPatientTeamService ptService;
        /// <summary>
        /// While the backing field is null, every read resolves the service from ObjectContainer
        /// again.
        /// </summary>
        protected virtual IPatientTeamService PtService
        {
            get
            {
                return ptService ?? ObjectContainer.Resolve<IPatientTeamService>();
            }

            private set
            {
                if (ptService == value)
                    return;

                ptService = value;
                OnPropertyChanged();
            }
        }
        int doctorId;
        static readonly int topCount = 5;

        public DoctorExperienceViewModel()
        {
            this.Title = "就医经验";
            PieChartDataList = new ObservableCollection<ChartData>();
            BarChartDataList = new ObservableCollection<ChartData>();
        }

        /// <summary>
        /// The argument is converted with Convert.ToInt32, so it must be numeric or convertible.
        /// The load is not awaited, so Init returns before any chart data exists.
        /// </summary>
        public override void Init<TArg1>(TArg1 arg1)
        {
            base.Init(arg1);
            this.doctorId = Convert.ToInt32(arg1);
            // The setter only notifies on change, so the explicit OnPropertyChanged makes bound
            // views refresh even when HasData was already false.
            HasData = false;
            OnPropertyChanged(nameof(HasData));
            // Only a faulted load reaches the continuation, which toasts the innermost exception's
            // message. A successful load is signalled through HasData and LoadComplete instead.
            GetCurrentDoctorStatistics().ContinueWith(t => DialogService.Toast(t.Exception.GetBaseException().Message), TaskContinuationOptions.OnlyOnFaulted);
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long operationCount;
        public long OperationCount
        {
            get { return operationCount; }
            set
            {
                if (operationCount == value)
                    return;

                operationCount = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Called with no arguments once the lists are filled, and only when the service returned
        /// data.
        /// </summary>
        public Action LoadComplete;
        private async Task GetCurrentDoctorStatistics()
        {
            var info = await PtService.GetStatisticsAllInfoByIdAsync(this.doctorId);
            // A null result leaves HasData false and never invokes LoadComplete.
            if (info != null)
            {
                //手术次数
                this.OperationCount = info.OperationCount;
                var diseases = info.PatientsDisease;
                // Without a disease list no chart rows are built, but HasData still becomes true.
                if (diseases != null)
                {
                    int index = 0;

                    //饼图
                    var piePatientsStatistics = info.PiePatientsStatistics;
                    if (piePatientsStatistics != null)
                    {
                        foreach (var item in piePatientsStatistics)
                        {
                            item.DiseaseString = ConvertItem(diseases, item.DiseaseId);
                            // Items at index 0 to 3 get the first colour and later items the
                            // second. The share is rounded to a whole percent with Math.Round's
                            // default to-even rule. For example, Count 3 and operationCount 40
                            // give 7.5, which becomes 8 and "8%". Dividing as double means an
                            // operationCount of 0 yields infinity or NaN instead of throwing.
                            var pieChart = new ChartData()
                            {
                                ColorChart = index <= 3 ? "#419AD0" : "#78B7E0",
                                ProportionChart = Math.Round(((double)(item.Count * 100) / (double)operationCount), 0),
                                ProportionChartString = $"{Math.Round(((double)(item.Count * 100) / (double)operationCount), 0)}%",
                                TextChart = item.DiseaseString,
                            };
                            PieChartDataList.Add(pieChart);
                            ++index;
                        }
                    }

                    var experiences = info.BarPatientsStatistics;
                    // The list is copied so that trimming does not shorten the service's own list.
                    // The items are shared, so the label assignment below still changes them.
                    List<PatientsStatistics> newExperiences = experiences == null ? null : new List<PatientsStatistics>(experiences);
                    // Only the first ten rows are kept, and the rest are folded into one "其他" row.
                    // For example, with 13 rows totalling 200 patients, where the first ten hold
                    // 170, the extra row gets 30.
                    if (experiences != null && experiences.Count > 10)
                    {
                        newExperiences.RemoveRange(10, experiences.Count - 10);
                        newExperiences.Add(new PatientsStatistics
                        {
                            PatientsCount = experiences.Sum(p => p.PatientsCount) - newExperiences.Sum(p => p.PatientsCount),
                            PatientsDiseaseId = 0,
                            PatientsDiseaseIdString = "其他"
                        });
                    }
                    if (newExperiences != null)
                    {
                        //柱状图
                        index = 0;
                        foreach (var item in newExperiences)
                        {
                            // Id 0 marks the folded row, which keeps its fixed label instead of
                            // being looked up through ConvertItem.
                            item.PatientsDiseaseIdString = item.PatientsDiseaseId == 0 ? "其他" : ConvertItem(diseases, item.PatientsDiseaseId);

                            // ProportionChart is a fraction, while the string is a percent. For
                            // example, 12 patients out of 40 operations give 0.3 and "30%". Only
                            // the first bar has no spacing.
                            ChartData barchart = new ChartData()
                            {
                                ColorChart = "#419AD0",
                                SpacingProportionChart = index == 0 ? 0 : 0.1493,
                                ProportionChart = Convert.ToDouble(item.PatientsCount) / Convert.ToDouble(operationCount),
                                ProportionChartString = $"{Math.Round((Convert.ToDouble(item.PatientsCount) / Convert.ToDouble(operationCount)) * 100, 0)}%",
                                TextChart = subString(item.PatientsDiseaseIdString, 7),
                                DataChartString = $"{item.PatientsCount}人"
                            };
                            BarChartDataList.Add(barchart);
                            ++index;
                        }
                    }
                }
                HasData = true;
                OnPropertyChanged(nameof(HasData));
                if (LoadComplete != null)
                {
                    LoadComplete();
                }

            }
        }

        /// <summary>
        /// Text longer than the limit is trimmed, cut to one character less than the limit, and
        /// followed by "..". For example, a 10-character label with a limit of 7 keeps 6 characters
        /// plus "..".
        /// </summary>
        static string subString(string text, int maxStringLength = 7)
        {
            if (text.Length > maxStringLength)
                return text.Trim().Substring(0, maxStringLength - 1) + "..";
            else
                return text;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ObservableCollection<ChartData> pieChartDataList;
        /// <summary>
        /// The constructor fills this list, and the load only appends rows to it, so nothing here
        /// clears earlier rows.
        /// </summary>
        public ObservableCollection<ChartData> PieChartDataList
        {
            get { return pieChartDataList; }
            set
            {
                if (pieChartDataList == value)
                    return;

                pieChartDataList = value;
                OnPropertyChanged();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ObservableCollection<ChartData> barChartDataList;
        public ObservableCollection<ChartData> BarChartDataList
        {
            get { return this.barChartDataList; }
            set
            {
                if (this.barChartDataList == value)
                    return;

                this.barChartDataList = value;
                OnPropertyChanged();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool hasData;
        /// <summary>
        /// Views use this to switch between the empty state and the charts.
        /// </summary>
        public bool HasData
        {
            get { return hasData; }
            set
            {
                if (hasData == value)
                    return;

                hasData = value;
                OnPropertyChanged();
            }
        }
    }
}
