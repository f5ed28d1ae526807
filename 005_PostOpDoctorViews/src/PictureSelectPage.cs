/*
 * Photo picker page whose preview button opens the platform photo browser. The browser shows the
 * pictures currently selected in selectLayout, starting at the first.
 */
using PostOp.Core.Views;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XForms;
using Mirolor.XForms.Views;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Doctor.Views
{
    public partial class PictureSelectPage : BaseView
    {
        public PictureSelectPage()
        {
            EnableFirstLoadingAnimation = false;
            this.Title = "照片选择";
            InitializeComponent();
            PreViewPhoto.Clicked += PreViewPhoto_Clicked;
        }

        void PreViewPhoto_Clicked(object sender, EventArgs e)
        {
            var photoService = DependencyService.Get<IPhotoBrowserService>();
            // Each selected picture becomes a PhotoItem with caption "Category - Created". When
            // both parts format as empty, the bare " - " becomes an empty caption.
            photoService.Show(this.selectLayout.PictureSelectedList.Select(c =>
                new PhotoItem()
                {
                    Url = c.Url,
                    Created = c.Created,
                    Title = string.Empty,
                    Caption = string.Format("{0} - {1}", c.Category, c.Created) == " - " ? string.Empty : string.Format("{0} - {1}", c.Category, c.Created),
                }).ToList(), 0);
        }
        
    }
}
