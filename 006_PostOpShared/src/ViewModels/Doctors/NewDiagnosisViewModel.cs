/*
 * A screen for creating a custom diagnosis, built on DiseaseSearchViewModel, whose Datas holds the
 * existing diagnoses. Each time the view appears, Refresh loads body parts from TemplateService
 * into BodyParts. AccessoryCommand marks a tapped BodyPart as the only selected one. SaveCommand
 * trims CustomName, then rejects it if it is empty, already in Datas, or has no body part chosen.
 * Otherwise it calls AddDiagnosis and broadcasts the result with a "Created" DiseaseMessage.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class NewDiagnosisViewModel : PostOp.Shared.ViewModels.DiseaseSearchViewModel
    {
        private string customName;

        public string CustomName
        {
            get { return this.customName; }
            set
            {
                // string.Equals compares ordinally and accepts nulls, so clearing an already null
                // name raises no change.
                if (string.Equals(this.customName, value))
                {
                    return;
                }
                this.customName = value;
                this.OnPropertyChanged("CustomName");
            }
        }
        private ITemplateService templateService;

        public NewDiagnosisViewModel()
        {
            Title = "新建诊断";
            // Reading AccessoryCommand here creates it, so the inherited commands list holds the
            // same instance that the view binds to.
            commands.Add(AccessoryCommand);

            // An empty collection gives bindings a non-null list before Refresh finishes.
            BodyParts = new System.Collections.ObjectModel.ObservableCollection<BodyPart>();
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();

            // Refresh runs on every appearance, not only the first. IsFirstAppear is cleared only
            // after the load completes or its error has been toasted.
            await Refresh();
            IsFirstAppear = false;
        }

        protected virtual ITemplateService TemplateService
        {
            get
            {
                return templateService
                       ?? (templateService = Mirolor.XCore.ObjectContainer.Resolve<ITemplateService>());
            }
        }

        ObservableCollection<BodyPart> bodyParts;
        public ObservableCollection<BodyPart> BodyParts
        {
            get
            {
                return bodyParts;
            }
            set
            {
                if (bodyParts == value)
                {
                    return;
                }
                bodyParts = value;
                OnPropertyChanged("AccessoryCommand");
                OnPropertyChanged("BodyParts");
            }
        }

        private BodyPart selectBodyPart;

        public BodyPart SelectBodyPart
        {
            get
            {
                return this.selectBodyPart;
            }
            set
            {
                if (this.selectBodyPart == value)
                {
                    return;
                }
                this.selectBodyPart = value;
                this.OnPropertyChanged("AccessoryCommand");
                this.OnPropertyChanged("SelectBodyPart");
            }
        }

        public async Task Refresh()
        {
            try
            {
                // On failure, BodyParts keeps its previous collection and only a toast is shown.
                List<BodyPart> lstBodyPart = await TemplateService.GetBodyPartAsync();
                // Assigning a new collection raises BodyParts and AccessoryCommand changes.
                // SelectBodyPart may still point to an object from the old list.
                BodyParts = new ObservableCollection<BodyPart>(lstBodyPart);
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
            }
        }

        private bool signle;

        private bool Signle
        {
            get { return signle; }
            set
            {
                if (this.signle == value)
                {
                    return;
                }
                this.signle = value;
                this.OnPropertyChanged("Signle");
            }
        }

        private ICommand saveCommand;

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ??
                       (saveCommand =
                           new Command(async t =>
                           {
                               try
                               {
                                   // The second test catches whitespace. For "   ", IsNullOrEmpty
                                   // is false, but Trim gives "", so the error is shown.
                                   if (string.IsNullOrEmpty(CustomName) || string.IsNullOrEmpty(CustomName.Trim()))
                                   {
                                       DialogService.ShowError("诊断不能为空。");
                                       return;
                                   }
                                   // The trimmed value is written back, so the entry field shows
                                   // it and the duplicate check uses it.
                                   CustomName = CustomName.Trim();

                                   // The comparison is exact and case-sensitive: " Flu " trims to
                                   // "Flu" and matches an existing "Flu", but "flu" does not.
                                   var find = Datas.ToList().Find(c => (c.Name == CustomName));
                                   if (find != null)
                                   {
                                       DialogService.ShowError("已有名为 " + CustomName + " 的诊断，不能重复添加。");
                                       return;
                                   }

                                   if (SelectBodyPart != null)
                                   {
                                       // The body part id is sent as a string. The page is not
                                       // closed after saving; only the message below is sent.
                                       var diagnose = await TemplateService.AddDiagnosis(CustomName, SelectBodyPart.Id.ToString());
                                       MessagingService.Send(DiseaseMessage.Instance, "Created", diagnose);
                                   }
                                   else
                                   {
                                       DialogService.ShowError("请选择至少一项");
                                   }
                               }
                               catch (Exception e)
                               {
                                   DialogService.Toast(e.Message);
                               }
                           }, 1000));
            }
        }

        private ICommand accessoryCommand;

        public ICommand AccessoryCommand
        {
            get
            {
                return accessoryCommand ??
                       (accessoryCommand =
                           new Command(t =>
                           {
                               // The command parameter must be a BodyPart. Anything else sets
                               // SelectBodyPart to null and returns, leaving the earlier Selected
                               // flags as they were.
                               SelectBodyPart = t as BodyPart;
                               if (SelectBodyPart == null) return;
                               // Clearing every Selected flag before setting the tapped one keeps
                               // at most one body part marked.
                               foreach (var c in BodyParts.Where(c => c.Selected))
                               {
                                   c.Selected = false;
                               }
                               SelectBodyPart.Selected = true;
                           }, 1000));
            }
        }
    }
}
