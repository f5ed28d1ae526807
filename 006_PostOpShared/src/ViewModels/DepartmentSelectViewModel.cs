/*
 * Shows one department group as a selectable list and reports the chosen departments through the
 * "DepartmentSelected" message. Init builds the list from a Grouping whose Key is the parent
 * department. ItemSelectedCommand sends a single tapped department. FinishCommand sends whatever
 * is in selectedItems. Both send the same message name with an IEnumerable<Department> payload, so
 * one receiver handles either path.
 */
using System.Windows.Input;
using PostOp.Shared.Models;
using System.Collections.Generic;
using Mirolor.XCore.Mvvm;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using PostOp.Shared.Services;
using Mirolor.XCore.Services;
using System.Linq;
using System;

namespace PostOp.Shared.ViewModels
{
		public class DepartmentSelectViewModel : BaseViewModel
		{
				private ICommand refreshCommand;
				private ObservableCollection<SelectableWrapper<Department>> dc;
				private Action<SelectableWrapper<Department>> ic;
				private ICommand itemSelectedCommand;
				private bool isMulSelected;
				private List<SelectableWrapper<Department>> selectedItems = new List<SelectableWrapper<Department>>();
				private ICommand finishCommand;

				public DepartmentSelectViewModel()
				{
						// Multi-select starts off.
						CanMultySelected = false;
				}

				public override void Init<TArg>(TArg arg)
				{
						base.Init<TArg>(arg);
						// Any argument that is not a Grouping<Department, Department> leaves Title
						// and DepartmentList unchanged.
						var g = arg as Grouping<Department, Department>;

						if (g != null) {
								Title = g.Key.Title;
								var l = g as IEnumerable<Department>;
								var source = new ObservableCollection<SelectableWrapper<PostOp.Shared.Models.Department>>();

								// A group with no children lists its own Key as the only choice,
								// so a valid group never yields an empty list.
								if (l == null || l.Count() == 0)
										source.Add(new SelectableWrapper<Department>(g.Key));
								else
										foreach (var x in l) {
												source.Add(new SelectableWrapper<Department>(x));
										}

								DepartmentList = source;
						}
				}

				public ICommand RefreshCommand {
						get {
								// The command is built once and cached. IsRefreshing is cleared
								// after Refresh returns, and Refresh catches its own
								// WebServiceException, so the refreshing state ends after a failed
								// load as well.
								return refreshCommand ?? (refreshCommand = new Command(async (obj) => {
										await Refresh();
										IsRefreshing = false;
								}, 1000));
						}
				}

				public async Task Refresh()
				{
						try {
								var list = await BaseDataHelper.LoadDepartmentList();
								DepartmentList = new ObservableCollection<SelectableWrapper<Department>>(DepartmentList);
						} catch (WebServiceException e) {
								// Load failures are shown as a toast and are not rethrown.
								DialogService.Toast(e.Message, 3);
						}
				}

				public ObservableCollection<SelectableWrapper<Department>> DepartmentList {
						get {
								return dc;
						}
						set {
								if (dc == value)
										return;
								dc = value;
								OnPropertyChanged();
						}
				}

				public Action<SelectableWrapper<Department>> ItemSelectedCallback {
						get {
								return ic;
						}
						set {
								if (ic == value)
										return;
								ic = value;
								OnPropertyChanged();
						}
				}

				public ICommand ItemSelectedCommand {
						get {
								return itemSelectedCommand ??
								(itemSelectedCommand = new Command(async obj => {
										if (obj is SelectableWrapper<Department>) {
												// A single tap wraps the one item in a list so its
												// payload type matches what FinishCommand sends.
												MessagingService.Send<BaseDataMessage, IEnumerable<Department>>(BaseDataMessage.Instance, "DepartmentSelected", new List<Department> { (obj as SelectableWrapper<Department>).Item });
										}
								}, 1000));
						}
				}

				bool CanMultySelected {
						get {
								return isMulSelected;
						}
						set {
								if (isMulSelected == value)
										return;
								isMulSelected = value;
								OnPropertyChanged();
						}
				}

				public ICommand FinishCommand {
						get {
								if (finishCommand == null) {
										finishCommand = new Command(async () => {
												// An empty selection shows an error and sends no
												// message.
												if (selectedItems == null || selectedItems.Count == 0) {
														DialogService.ShowError("请选择科室");
														return;
												}
												MessagingService.Send(BaseDataMessage.Instance, "DepartmentSelected", selectedItems.Select(c => c.Item));
										});
								}
								return finishCommand;
						}
				}
		}
}
