/*
 * Renders NewDoctorCell rows on Android from a layout resource: each view id is paired with a
 * property name and an action that copies that cell value into the view. A tap on the whole row
 * runs the cell's CellCommand, and a tap on the action label runs its ActionCommand. Both taps go
 * through small Java listener objects that call back into this renderer. The action label's tag
 * carries its cell, so its listener knows which row was tapped.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using Java.Lang;
using PostOp.Core.Controls;
using Mirolor.XForms.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.App;
using MonoDroidToolkit.ImageLoader;
using System.Collections.Generic;
using Android.Text;
using View = Android.Views.View;

[assembly: Xamarin.Forms.ExportRenderer(typeof(NewDoctorCell), typeof(PostOp.Patient.Droid.Renderers.NewDoctorCellRenderer))]
namespace PostOp.Patient.Droid.Renderers
{
    public class NewDoctorCellRenderer : LayoutCellRenderer<NewDoctorCell>
    {
        
        /// <summary>
        /// Shared by every cell view this renderer creates; remote avatars are loaded through it.
        /// </summary>
        ImageLoader imageLoader = new ImageLoader(Android.App.Application.Context,64, 40);
        
        protected override LayoutCellView<NewDoctorCell> CreateView(Context context, NewDoctorCell cell)
        {
            // Each cell gets its own view inflated from the NewDoctorCellView layout, and the Add
            // calls below register how each child view is filled from the cell.
            NewDoctorCellViewView cellView = new NewDoctorCellViewView(context, Resource.Layout.NewDoctorCellView, cell);

            #pragma warning disable 219
            #pragma warning disable 168
            cellView.Add<ImageView>(Resource.Id.AvatarImageView, new KeyValuePair<string, Action<View, NewDoctorCell>> (NewDoctorCell.AvatarProperty.PropertyName, (v, c) => 
                    {
                        var ImageView = v as ImageView;
                        var source = c.Avatar as FileImageSource;
                        // A file source for ic_default.png shows the bundled default drawable, and
                        // a URI source is fetched by the shared loader; any other source leaves
                        // the image view as it was.
                        if (source != null && source.File == "ic_default.png")
                        {
                            ImageView.SetImageResource(Resource.Drawable.ic_default);
                        }
                        var uriSource = c.Avatar as UriImageSource;
                        if (uriSource != null && uriSource.Uri.AbsoluteUri!=null)
                        {
                            imageLoader.DisplayImage(uriSource.Uri.AbsoluteUri, ImageView);
                        }
                    }));
            cellView.Add<TextView>(Resource.Id.Name, new KeyValuePair<string, Action<View, NewDoctorCell>>("Name", (v, c) =>
            {
                var TextView = v as TextView;
                TextView.Text = c.Name;
            }));
            cellView.Add<TextView>(Resource.Id.HospitalName, new KeyValuePair<string, Action<View, NewDoctorCell>>("HospitalName", (v, c) =>
            {
                var TextView = v as TextView;
                TextView.Text = c.HospitalName;
                // Long hospital names stay on one line and are cut with an ellipsis at the end.
                TextView.SetSingleLine(true);
                TextView.Ellipsize = TextUtils.TruncateAt.End;
            }));
            cellView.Add<TextView>(Resource.Id.DepartmentName, new KeyValuePair<string, Action<View, NewDoctorCell>>("DepartmentName", (v, c) =>
            {
                var TextView = v as TextView;
                TextView.Text = c.DepartmentName;
            }));
            cellView.Add<TextView>(Resource.Id.TitleName, new KeyValuePair<string, Action<View, NewDoctorCell>>("TitleName", (v, c) =>
            {
                var TextView = v as TextView;
                TextView.Text = c.TitleName;
            }));
            // This entry is keyed by both ActionName and ActionNameColor, joined by a comma, since
            // the action reads both.
            cellView.Add<TextView>(Resource.Id.ActionName, new KeyValuePair<string, Action<View, NewDoctorCell>>("ActionName,ActionNameColor", (v, c) =>
            {
                var TextView = v as TextView;
                // With no action text the label keeps whatever it showed before and gets no new
                // listener. Text containing the linked marker gets the alternate background shape,
                // and any other text gets the standard one.
                if (c != null && !string.IsNullOrEmpty(c.ActionName))
                {
                    TextView.Text = c.ActionName;
                    TextView.SetTextColor(c.ActionNameColor.ToAndroid());
                    if (c.ActionName.Contains("已关联"))
                    {
                        TextView.SetBackgroundResource(Resource.Drawable.Dynamic_buttonYi_Shape);
                    }
                    else
                    {
                        TextView.SetBackgroundResource(Resource.Drawable.Dynamic_button_Shape);
                    }
                    // The tag carries the cell so ActionClickListener can recover it on tap; a new
                    // listener is attached each time this action runs.
                    TextView.Tag = new WrapJavaObject(c);
                    TextView.SetOnClickListener(new ActionClickListener(this));
                }
            }));
            // Set on the cell view itself, which is what lets CellClickListener cast the clicked
            // view back to NewDoctorCellViewView.
            cellView.SetOnClickListener(new CellClickListener(this));
            #pragma warning restore 219
            #pragma warning restore 168
            return cellView;
        }

        /// <summary>
        /// A cell without an ActionCommand ignores the tap; otherwise the command receives
        /// ActionCommandParameter.
        /// </summary>
        void ActionClick(NewDoctorCell cell)
        {
            if (cell.ActionCommand == null)
            {
                return;
            }

            cell.ActionCommand.Execute(cell.ActionCommandParameter);
        }

        /// <summary>
        /// A cell without a CellCommand ignores the tap; otherwise the command receives
        /// CellCommandParameter.
        /// </summary>
        void CellClick(NewDoctorCell cell)
        {
            if (cell.CellCommand == null)
            {
                return;
            }

            cell.CellCommand.Execute(cell.CellCommandParameter);
        }

        class CellClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private NewDoctorCellRenderer renderer;

            public CellClickListener(NewDoctorCellRenderer renderer)
            {
                this.renderer = renderer;
            }

            public void OnClick(View v)
            {
                NewDoctorCellViewView view = (NewDoctorCellViewView) v;
                renderer.CellClick (view.Cell);
            }
        }

        class ActionClickListener : Java.Lang.Object, View.IOnClickListener
        {
            private NewDoctorCellRenderer renderer;

            public ActionClickListener(NewDoctorCellRenderer renderer)
            {
                this.renderer = renderer;
            }

            public void OnClick(View v)
            {
                // Reads the cell from the tag set when the action label was filled.
                var wrap = v.Tag as WrapJavaObject;
                this.renderer.ActionClick (wrap.Object as NewDoctorCell);
            }
        }

    }
}
