/*
 * Checks the start menu. On a first start with an emptied extension setting, it must fill in the
 * default extension list and the connection and filter values, then clear the first-start flag. A
 * screen opened from the menu must hide every menu, and closing that screen must bring back
 * exactly one visible menu, whose End button leaves no menu open.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenraTec.Properties;
using Xunit;

namespace FenraTec.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartSetsTheDefaultExtensionsEvenAfterASaveAndTheJetForms()
        {
            // What Mono's Save leaves of a string setting that still held its default.
            Settings.Default.F00Extensions = string.Empty;
            Settings.Default.Save();
            // Reload so the menu reads the emptied value back from the saved store.
            Settings.Default.Reload();
            // Cleared so the list checked below can only come from the menu's start.
            CC.LstExt = null;
            CC.IsFirstTime = true;
            F00_Menu menu = new F00_Menu();
            menu.Show();

            Assert.Equal(new List<string> { ".db", ".sqlite", ".sqlite3" }, CC.LstExt);
            Assert.Equal(CC.CNST_AC0, CC.PreCnStAc);
            Assert.Equal(CC.CNST_EX0, CC.PreCnStEx);
            Assert.Equal(CC.FLT_AC0, CC.FilterAc);
            Assert.Equal(CC.FLT_EX0, CC.FilterEx);
            Assert.False(CC.IsFirstTime);
            Ui.CloseAll();
        }

        [Fact]
        public void AScreenOpensFromTheMenuAndClosingItBringsAMenuBack()
        {
            F50_SQL screen = Ui.Open<F50_SQL>("btnSQL");
            Assert.DoesNotContain(Application.OpenForms.OfType<F00_Menu>(), f => f.Visible);

            screen.Close();
            // Single fails when no menu or more than one menu is visible.
            F00_Menu back = Application.OpenForms.OfType<F00_Menu>().Single(f => f.Visible);

            Ui.Click(back, "btnEnd");
            Assert.Empty(Application.OpenForms.OfType<F00_Menu>());
        }
    }
}
