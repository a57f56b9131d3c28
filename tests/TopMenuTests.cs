/*
 * Checks how TopMenu moves between Refference and Edit as its buttons are clicked through
 * Ui.Click, and which buttons each state enables. A click handler sees the state before the move,
 * and setting its Result to Cancel vetoes both the move and the EditStatusChanged event.
 */
using System.Windows.Forms;
using Xunit;
using static ServiceInfoClient.Tests.Ui;

namespace ServiceInfoClient.Tests
{
    // Controls are made by one test class at a time: Mono's Windows Forms is not safe across threads.
    [Collection("db")]
    public class TopMenuTests
    {
        [Fact]
        public void EditRaisesCurrentStateThenMovesToEdit()
        {
            var menu = new TopMenu();
            EventArgsTopMenu clicked = null, changed = null;
            // The assert inside the handler proves ClickEdit fires while the menu is still in
            // Refference, before the state changes.
            menu.ClickEdit += (s, e) => { clicked = e; Assert.Equal(EditStates.Refference, menu.EditState); };
            menu.EditStatusChanged += (s, e) => changed = e;
            Click(menu, "Edit");
            Assert.Equal(EditStates.Refference, clicked.EditState);
            Assert.Equal(DialogResult.OK, clicked.Result);
            Assert.Equal(EditStates.Edit, menu.EditState);
            Assert.True(changed.IsEdit);
            Assert.Equal(EditStates.Edit, changed.EditState);
            Assert.True(menu.EnabledRegist && menu.EnabledCansel);
            Assert.False(menu.EnabledEdit || menu.EnabledReflesh || menu.EnabledPrint || menu.EnabledSearch || menu.EnabledNext);
        }

        [Theory]
        [InlineData("Regist")]
        [InlineData("Cansel")]
        public void VetoKeepsEditElseBackToRefference(string button)
        {
            var menu = new TopMenu();
            Click(menu, "Edit");
            bool veto = true;
            int changes = 0;
            // While veto is true, both handlers answer Cancel, so whichever button the theory
            // clicks, the first click must stay in Edit and raise no change.
            menu.ClickRegist += (s, e) => { if (veto) e.Result = DialogResult.Cancel; };
            menu.ClickCansel += (s, e) => { if (veto) e.Result = DialogResult.Cancel; };
            menu.EditStatusChanged += (s, e) => changes++;
            Click(menu, button);
            Assert.Equal(EditStates.Edit, menu.EditState);
            Assert.Equal(0, changes);
            // Clearing veto lets the second click pass: exactly one change, back to Refference.
            veto = false;
            Click(menu, button);
            Assert.Equal(EditStates.Refference, menu.EditState);
            Assert.Equal(1, changes);
            Assert.True(menu.EnabledEdit && menu.EnabledReflesh && menu.EnabledPrint && menu.EnabledSearch && menu.EnabledFirst);
            Assert.False(menu.EnabledRegist || menu.EnabledCansel);
        }
    }
}
