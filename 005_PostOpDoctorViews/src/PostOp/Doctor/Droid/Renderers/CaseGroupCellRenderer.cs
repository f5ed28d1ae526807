/*
 * Renders each CaseGroupCell from a native Android layout. CreateView registers, for each child
 * view id, a named binder that copies one field of the cell's CaseGroup binding context into that
 * view. Taps on the whole cell and on the action image travel through small Java listener objects
 * back to this renderer. The renderer then runs the matching command on the parent
 * PatientManagementViewModel, passing the CaseGroup. One image loader is shared by every renderer
 * instance.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PostOp.Core.Cells;
using PostOp.Core.Converters;
using PostOp.Shared.Models;
using Mirolor.XForms.Droid.Renderers;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(CaseGroupCell), typeof(PostOp.Doctor.Droid.Renderers.CaseGroupCellRenderer))]
namespace PostOp.Doctor.Droid.Renderers
{
    public class CaseGroupCellRenderer : LayoutCellRenderer<CaseGroupCell>
    {
        /// <summary>
        /// Static, so avatar loads for all case-group cells go through one loader built on the
        /// application context.
        /// </summary>
        private static MonoDroidToolkit.ImageLoader.ImageLoader imageLoader = new MonoDroidToolkit.ImageLoader.ImageLoader(Application.Context, 64, 40);

        protected override Mirolor.XForms.Droid.Renderers.LayoutCellView<CaseGroupCell> CreateView(Context context, CaseGroupCell cell)
        {
            // Each Add below pairs a child view id with a binder name and an action that receives
            // that view and the cell; every action reads the cell's BindingContext as a CaseGroup.
            CaseGroupCellView caseGroupCell = new CaseGroupCellView(context, Resource.Layout.MirolorCaseGroupCell, cell);

            var avatarSourceConverter = new PhotoSourceConverter();
            caseGroupCell.Add<ImageView>(Resource.Id.UserPhoto, new KeyValuePair<string, Action<View, CaseGroupCell>>("UserPhoto", (v, c) =>
            {
                ImageView imgView = v as ImageView;
                // The converter returns a photo key at Size48. The two bundled placeholder names
                // map to local drawables, and any other key goes to the shared loader. A null key
                // leaves the view as it is.
                var photoKeyObj = avatarSourceConverter.Convert((c.BindingContext as CaseGroup).UserPhoto, null, PhotoSizeType.Size48, null);
                if (photoKeyObj != null)
                {
                    var photoKey = photoKeyObj.ToString();
                    if (photoKey == "ic_archives.png")
                    {
                        imgView.SetImageResource(Resource.Drawable.ic_archives);
                    }
                    else if (photoKey == "ic_default.png")
                    {
                        imgView.SetImageResource(Resource.Drawable.ic_default);
                    }
                    else
                    {
                        imageLoader.DisplayImage(photoKey, imgView);
                    }
                }
            }));

            caseGroupCell.Add<TextView>(Resource.Id.Name, new KeyValuePair<string, Action<View, CaseGroupCell>>("Name", (v, c) =>
            {
                TextView stgvName = v as TextView;
                CaseGroup cg = c.BindingContext as CaseGroup;
                stgvName.Text = cg.UserName;
            }));

            caseGroupCell.Add<TextView>(Resource.Id.AgeSex, new KeyValuePair<string, Action<View, CaseGroupCell>>("Age,Sex", (v, c) =>
            {
                TextView sgtvAgeSex = v as TextView;
                CaseGroup cg = c.BindingContext as CaseGroup;
                string ageSexStr = string.Empty;
                Xamarin.Forms.Color bgColor = Xamarin.Forms.Color.Default;
                // Female and Male each pick a label and background colour; any other sex leaves
                // the text empty with the default colour. An age of 0 is left out, so a male aged
                // 35 shows 男 35岁, while a 0-year-old of unknown sex shows nothing.
                if (cg.PatientSex == SexType.Female)
                {
                    ageSexStr = "女";
                    bgColor = Xamarin.Forms.Color.FromHex("EF72D9");
                }
                else if (cg.PatientSex == SexType.Male)
                {
                    ageSexStr = "男";
                    bgColor = Xamarin.Forms.Color.FromHex("4297DF");
                }

                if (cg.PatientAge != 0)
                {
                    ageSexStr += " " + cg.PatientAge + "岁";
                }

                sgtvAgeSex.Text = ageSexStr;
                sgtvAgeSex.SetBackgroundColor(bgColor.ToAndroid());
            }));

            caseGroupCell.Add<TextView>(Resource.Id.Disease, new KeyValuePair<string, Action<View, CaseGroupCell>>("Disease", (v, c) =>
            {
                TextView doctorName = v as TextView;
                CaseGroup cg = c.BindingContext as CaseGroup;
                doctorName.Text = cg.FirstDiagnosis;
            }));

            caseGroupCell.Add<TextView>(Resource.Id.Operation, new KeyValuePair<string, Action<View, CaseGroupCell>>("Operation", (v, c) =>
            {
                TextView opName = v as TextView;
                CaseGroup cg = c.BindingContext as CaseGroup;
                opName.Text = cg.OperationNames;
            }));

            var flupStatusConveter = new FollowupStatusConverter();
            caseGroupCell.Add<TextView>(Resource.Id.Status, new KeyValuePair<string, Action<View, CaseGroupCell>>("Status", (v, c) =>
            {
                TextView stgvStatus = v as TextView;
                CaseGroup cg = c.BindingContext as CaseGroup;
                // The as string cast yields null when the converter returns anything other than a
                // string.
                stgvStatus.Text = flupStatusConveter.Convert(cg.InstanceStatus, null, null, null) as string;
            }));

            caseGroupCell.Add<ImageView>(Resource.Id.Action, new KeyValuePair<string, Action<View, CaseGroupCell>>("Action", (v, c) =>
            {
                ImageView img = v as ImageView;
                // The cell is wrapped and stored in the view's tag so the listener, which only
                // receives the View, can recover which cell was tapped at click time.
                img.Tag = new WrapJavaObject(c);
                img.SetOnClickListener(new ActionClickListener(this));
            }));

            // CellClickListener gets the cell back from the CaseGroupCellView itself rather than
            // from a tag.
            caseGroupCell.SetOnClickListener(new CellClickListener(this));

            return caseGroupCell;
        }

        /// <summary>
        /// Both click handlers expect the parent binding context to be a PatientManagementViewModel
        /// and pass the CaseGroup binding context as the command parameter.
        /// </summary>
        private void ActionClick(CaseGroupCell cell)
        {
            var vm = cell.ParentBindingContenxt as PostOp.Shared.ViewModels.PatientManagementViewModel;
            vm.ChangeStatusCommand.Execute(cell.BindingContext);
        }

        private void CellClick(CaseGroupCell cell)
        {
            var vm = cell.ParentBindingContenxt as PostOp.Shared.ViewModels.PatientManagementViewModel;
            vm.TappedCommand.Execute(cell.BindingContext);
        }

        /// <summary>
        /// Native listeners must derive from Java.Lang.Object; as nested classes they can call the
        /// renderer's private click methods through the stored reference.
        /// </summary>
        private class ActionClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private CaseGroupCellRenderer renderer;

            public ActionClickListener(CaseGroupCellRenderer renderer)
            {
                this.renderer = renderer;
            }

            public void OnClick(View v)
            {
                var wrapperJavaObj = v.Tag as WrapJavaObject;
                renderer.ActionClick(wrapperJavaObj.Object as CaseGroupCell);
            }
        }

        private class CellClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private CaseGroupCellRenderer renderer;

            public CellClickListener(CaseGroupCellRenderer renderer)
            {
                this.renderer = renderer;
            }

            public void OnClick(View v)
            {
                var cellView = v as CaseGroupCellView;
                renderer.CellClick(cellView.Cell);
            }
        }
    }

}
