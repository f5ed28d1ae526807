/*
 * Lays out the given views in a grid of square cells with a fixed column count, filling each row
 * left to right and adding as many rows as the item count needs.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Mirolor.XForms.Controls
{
    public class AutoGridLayout : Grid
    {
        public AutoGridLayout(int clo,double width,IList<View> chirldren)
        {
            WidthRequest = width;
            RowSpacing = 4;
            int count = chirldren.Count;
            // Rows round up: 7 views in 3 columns gives 7 / 3 = 2, and the remainder 1 bumps it to
            // 3 rows. clo must be positive, since 0 throws DivideByZeroException.
            int row = count / clo;
            // Cell side is the width left after the 4-unit gaps, split evenly. For example, width
            // 300 with 3 columns gives (300 - 8) / 3 ≈ 97.3.
            double cloWidth = (width - this.RowSpacing * (clo - 1)) / clo;
            row = count % clo == 0 ? row : row + 1;
            for (int i = 0; i < clo; i++)
            {
                this.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(cloWidth) });
            }
            for (int i = 0; i < row; i++)
            {
                // Rows get the column width as height, so cells are square.
                this.RowDefinitions.Add(new RowDefinition { Height = new GridLength(cloWidth) });
            }
            int ci = 0;
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < clo; j++)
                {
                    if(ci >= count)
                    {
                        break;
                    }
                    this.Children.Add(chirldren[ci], j, i);
                    ci++;
                }
            }
            // Each row adds its cell side plus a 4-unit gap, with one more gap at the end.
            HeightRequest = (cloWidth + 4) * row + 4;
        }
    }
}
