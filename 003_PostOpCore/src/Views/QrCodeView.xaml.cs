/*
 * Builds a doctor's card overlay from a DoctorCard. The overlay is a dimmed backdrop with a
 * fixed-size white panel centred horizontally on it. At the top of the panel is a header with a
 * round photo, the name, an optional title badge, the department and the hospital. Below the
 * header is a QR image made from the card URL, with a fixed tip line underneath. All content is
 * set once in the constructor and is not updated afterwards.
 */
using Mirolor.XForms.Controls;
using PostOp.Shared.Models;
using PostOp.Core.Converters;
using System;
using System.Text;
using Xamarin.Forms;

namespace PostOp.Core.Views
{
	public class DoctorQrCodeView:RelativeLayout 
	{

		public DoctorQrCodeView(DoctorCard doctorCard)
		{
			PhotoSourceConverter converter=new PhotoSourceConverter();
			// Fixed 70 by 70 round photo on the left of the header row.
			var headImg=new CircleImage(){
				HeightRequest=70,
				WidthRequest=70,
				Aspect=Aspect.AspectFill,
				HorizontalOptions=LayoutOptions.Start,
				VerticalOptions=LayoutOptions.Center,
				Source=converter.Convert(doctorCard.UserPhoto,null,PhotoSizeType.Thumb,null).ToString(),
			};
			var fontSize = 18;
			// The name label is sized for four characters, 18 * 4 = 72 wide, and longer names are
			// cut off at the tail.
			var wordsNum = 4;
			var nameLable = new Label () {
				Text = doctorCard.UserName, 
				TextColor=AppColors.TextColor,
				FontSize=fontSize,
				HeightRequest=fontSize+2,
				WidthRequest=fontSize*wordsNum,
				HorizontalOptions=LayoutOptions.Start,
				LineBreakMode=LineBreakMode.TailTruncation,
			};

			var titleFontSize= 12;
			// Width is font size times character count; for example, a 3-character title at size
			// 12 gets 36, and a null or empty title gets 0.
			var titleNum = string.IsNullOrEmpty (doctorCard.TitleName) ? 0 : doctorCard.TitleName.Length;
			var titleLable = new Label () {
				Text = doctorCard.TitleName, 
				TextColor=Color.White,
				FontSize=titleFontSize,
				HeightRequest=titleFontSize+2,
				WidthRequest=titleFontSize*titleNum,
				HorizontalOptions=LayoutOptions.StartAndExpand,
				VerticalOptions=LayoutOptions.Center,
				LineBreakMode=LineBreakMode.WordWrap,
			};
			// The badge shows the title label on a filled, shadowless frame, and its visibility
			// comes from StringToVisibleConverter applied to TitleName.
			var titleWrap = new ExtFrame () {
				Radius=2,
				Padding=new Thickness(3,2),
				IsVisible=(bool)new StringToVisibleConverter ().Convert (doctorCard.TitleName, null, null, null),
				BackgroundColor=Color.FromHex("ed9742"),
				HasShadow=false,
				HorizontalOptions=LayoutOptions.StartAndExpand,
				VerticalOptions=LayoutOptions.Center,
				HeightRequest=16,
				Content=titleLable,
			};
			var titleStack=new StackLayout{
				Orientation=StackOrientation.Horizontal,
				HorizontalOptions=LayoutOptions.StartAndExpand,
				VerticalOptions=LayoutOptions.End,
				Spacing=6,
				Children={
					nameLable,
					titleWrap,
				}
			};
			var departmentFontSize=13;
			// The department and hospital labels follow the same width rule, font size times
			// length, at size 13.
			var departmentNum = string.IsNullOrEmpty (doctorCard.DepartmentName) ? 0 : doctorCard.DepartmentName.Length;
			var departmentLable = new Label () {
				Text = doctorCard.DepartmentName, 
				TextColor=AppColors.TextLightColor,
				FontSize=departmentFontSize,
				HeightRequest=departmentFontSize+2,
				WidthRequest=departmentFontSize*departmentNum,
				HorizontalOptions=LayoutOptions.StartAndExpand,
				VerticalOptions=LayoutOptions.Center,
				LineBreakMode=LineBreakMode.TailTruncation,
			};

			var departmentStack=new StackLayout{
				Orientation=StackOrientation.Horizontal,
				HorizontalOptions=LayoutOptions.FillAndExpand,
				VerticalOptions=LayoutOptions.End,
				Spacing=6,
				Children={
					departmentLable,
				}
			};

			var hospitalFontSize=13;
			var hospitalNum = string.IsNullOrEmpty (doctorCard.HospitalName) ? 0 : doctorCard.HospitalName.Length;
			var hospitalLable = new Label () {
				Text = doctorCard.HospitalName, 
				TextColor=AppColors.TextLightColor,
				FontSize=hospitalFontSize,
				HeightRequest=hospitalFontSize+2,
				WidthRequest=hospitalFontSize*hospitalNum,
				HorizontalOptions=LayoutOptions.StartAndExpand,
				VerticalOptions=LayoutOptions.Center,
				LineBreakMode=LineBreakMode.TailTruncation,
			};

			var hospitalStack=new StackLayout{
				Orientation=StackOrientation.Horizontal,
				HorizontalOptions=LayoutOptions.FillAndExpand,
				VerticalOptions=LayoutOptions.End,
				Spacing=6,
				Children={hospitalLable}
			};
			// Padding is 10 on the left, top and bottom and 0 on the right, which separates the
			// text column from the photo.
			var contentStack=new StackLayout{
				HorizontalOptions=LayoutOptions.FillAndExpand,
				VerticalOptions=LayoutOptions.Center ,
				Padding=new Thickness(10,10,0,10),
				Spacing=5,
				Children={titleStack,departmentStack,hospitalStack}
			};
			var bottomStack=new StackLayout{
				HorizontalOptions=LayoutOptions.FillAndExpand,
				VerticalOptions=LayoutOptions.StartAndExpand,
				Orientation=StackOrientation.Horizontal,
				Padding=new Thickness(15,0),
				Children={
					headImg,
					contentStack,
				}
			};
			// QrCodeConverter turns the card URL into the image source, shown at 170 by 170 on a
			// light background inside a white padded frame.
			var cardUrl=doctorCard.CardUrl;
			var convert = new QrCodeConverter ();
			var image = new Image () {
				WidthRequest = 170, 
				HeightRequest = 170, 
				HorizontalOptions = LayoutOptions.CenterAndExpand, 
				VerticalOptions = LayoutOptions.CenterAndExpand,
				Source = convert.Convert(cardUrl,null,null,null).ToString() 
			};
			var qrLayout=new StackLayout{
				Padding=new Thickness(15),
				BackgroundColor=AppColors.ContentLightBgColor ,
				HorizontalOptions=LayoutOptions.CenterAndExpand,
				VerticalOptions=LayoutOptions.CenterAndExpand,
				Children={
					image
				}
			};
			var cardWraper=new StackLayout{
				BackgroundColor=Color.White,
				Padding=new Thickness(15),
				Children={
					qrLayout
				}
			};

			// The panel's fixed 275 by 380 size is used by the constraints below and also as the
			// width of the tip label.
			var wrapWidth = 275;
			var wrapHeight = 380;
			var tipLable=new Label{
				HorizontalOptions=LayoutOptions.CenterAndExpand,
				VerticalOptions=LayoutOptions.EndAndExpand,
				WidthRequest=wrapWidth,
				HeightRequest=30,
				TextColor=AppColors.TextLightColor,
				Text="扫描二维码，即可关注我",
				XAlign=TextAlignment.Center,
				YAlign=TextAlignment.Center,
				FontSize=20,
			};
			var layout =new StackLayout{Padding=new Thickness(0,15),
				BackgroundColor=Color.White,
				Children={
					bottomStack,
					cardWraper,
					tipLable
				}
			};
			// The view itself is black at 0.6 alpha, acting as a dimmed backdrop behind the panel.
			BackgroundColor = Color.Black.MultiplyAlpha (0.6);
			// X centres the panel, so a 375-wide parent gives (375 - 275) / 2 = 50; Y is fixed at
			// 90, and the width constraint ignores the parent and stays at 275.
			Children.Add (
				layout,
				Constraint.RelativeToParent (p=>(p.Width-wrapWidth)/2),
				Constraint.Constant (90),
				Constraint.RelativeToParent(p=>wrapWidth),
				Constraint.Constant (wrapHeight));
		}
	}
}
