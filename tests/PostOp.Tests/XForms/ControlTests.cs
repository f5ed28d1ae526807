/*
 * Checks two Xamarin.Forms controls on their own: the multi-column picker clamping its indexes,
 * and the team patient cell handing its bound case to a tap.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Mirolor.XForms.Controls;
using PostOp.Core.Views;
using PostOp.Shared.Models;
using Xamarin.Forms;
using Xunit;

namespace PostOp.Tests.XForms
{
    public class ControlTests
    {
        class CaseHolder
        {
            public Case Item { get; set; }
        }

        [Fact]
        public void AMultiPickerKeepsAClampedIndexForEachColumn()
        {
            // Xamarin.Forms is initialised before any control is created.
            Forms.Init(new Android.Content.Context(), null);
            var picker = new MultiPicker();
            picker.Items.Add(new List<string> { "早", "中", "晚" });
            picker.Items.Add(new List<string> { "1", "2" });

            // Column one has three items, so 5 is clamped to its last index, 2, and column two
            // keeps 0.
            picker.SelectedIndex = new ObservableCollection<int> { 5, 0 };

            Assert.Equal(new[] { 2, 0 }, picker.SelectedIndex);
        }

        [Fact]
        public void ATeamPatientCellWithAPathHandsItsCaseToTheTapCommand()
        {
            Forms.Init(new Android.Content.Context(), null);
            var patientCase = new Case { PatientName = "李四" };
            object tapped = null;
            // The path "Item" names the CaseHolder property whose value the tap passes to the
            // command.
            var cell = new TeamPatientCell("Item") { TapCommand = new Command(o => tapped = o) };
            cell.BindingContext = new CaseHolder { Item = patientCase };

            var layout = cell.View;
            ((TapGestureRecognizer)layout.GestureRecognizers[0]).SendTapped(layout);

            Assert.Same(patientCase, tapped);
        }
    }
}
