/*
 * Checks that BaseDataModel.Convert flattens a base-data tree into rows: each child of the root
 * becomes a row, and a chosen branch is expanded in place, with its children following it.
 */
using System.Collections.Generic;
using System.Linq;
using PostOp.Shared.Models;
using Xunit;

namespace PostOp.Tests.Shared
{
    public class BaseDataTreeTests
    {
        static BaseData Node(string id, string title, int level, string widget = null, params BaseData[] items)
        {
            return new BaseData { Id = id, Title = title, Level = level, Widget = widget, Items = items.ToList() };
        }

        [Fact]
        public void ConvertExpandsTheChosenBranchesInTreeOrderAndTakesTheChoiceKindFromTheParent()
        {
            var root = Node("1", "诊断", 1, "tree",
                Node("1.1", "骨折", 2, "radio",
                    Node("1.1.1", "股骨", 3),
                    Node("1.1.2", "胫骨", 3)),
                Node("1.2", "肿瘤", 2, "checkbox",
                    Node("1.2.1", "肺", 3)),
                Node("1.3", "其他", 3));

            // Row level is node level minus the root's, so 1.1 (level 2) becomes 1 and 1.3 (level
            // 3) becomes 2. 1.2 is not chosen, so 1.2.1 is not listed. IsLeaf follows whether a
            // node has children, not its level. Rows under 1.1 take radio from 1.1's widget, while
            // the root's tree widget gives its rows neither kind.
            var rows = BaseDataModel.Convert(root.Items, root, new List<string> { "1.1", "1.1.2" }, root.Level);

            Assert.Equal(new[] { "1.1", "1.1.1", "1.1.2", "1.2", "1.3" }, rows.Select(r => r.Code));
            Assert.Equal(new[] { 1, 2, 2, 1, 2 }, rows.Select(r => r.Level));
            Assert.Equal(new[] { false, true, true, false, true }, rows.Select(r => r.IsLeaf));
            Assert.Equal(new[] { true, false, true, false, false }, rows.Select(r => r.Chosen));
            Assert.True(rows[1].IsRadio && !rows[1].IsCheckBox);
            Assert.False(rows[0].IsRadio || rows[0].IsCheckBox);
        }
    }
}
