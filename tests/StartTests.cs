/*
 * Walks all 16 slots of a connected form and checks their placement, defaults and wiring. Units
 * 1–8 sit in pnlEPT and 9–16 in pnlDC, and each starts with its own number as Modbus id and factor
 * 1. Each slot's settings panel opens and closes, and both its numbered button and a double-click
 * on its main panel open the detail panel for it.
 */
using System.Windows.Forms;
using Xunit;

namespace ZENVOVIK.Tests
{
    public class StartTests : FormTest
    {
        [Fact]
        public void AllSixteenSlotsAreLaidOutAndWiredToTheirHandlers()
        {
            Connect();
            for (int unit = 1; unit <= 16; unit++)
            {
                Assert.Same(Form.Get<Panel>(unit <= 8 ? "pnlEPT" : "pnlDC"), Form.Get<Panel>(SlotName("pnl", unit, "main")).Parent);
                Assert.Equal(unit, Form.Get<NumericUpDown>(SlotName("nmrModDev", unit)).Value);
                Assert.Equal("1", Form.Get<ComboBox>(SlotName("cmbMulFactr", unit)).Text);

                // Settings button and close button.
                Panel settings = Form.Get<Panel>(SlotName("pnl", unit, "Set"));
                Form.Click(SlotName("btn", unit, "Set"));
                Assert.True(settings.Visible);
                // A unit must be chosen, or closing keeps the settings panel open.
                Form.Get<ComboBox>(SlotName("txtReadUnit", unit)).SelectedIndex = 0;
                Form.Click(SlotName("btn", unit, "Close"));
                Assert.False(settings.Visible);

                // Numbered button and double-click open the unit's detail panel.
                Form.Click("btn" + unit);
                Assert.Equal(unit, Form.Get<int>("SelectedPanel"));
                Assert.True(Form.Get<Panel>("pnlChart").Visible);
                Form.Click("btnPnlChartClose");
                // Resetting SelectedPanel to 0 makes the double-click prove that it sets the value
                // itself.
                Form.Set("SelectedPanel", 0);
                Form.DoubleClick(SlotName("pnl", unit, "main"));
                Assert.Equal(unit, Form.Get<int>("SelectedPanel"));
                Assert.True(Form.Get<Panel>("pnlChart").Visible);
                Form.Click("btnPnlChartClose");
            }
        }
    }
}
