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
                int channel = (unit - 1) / 8 + 1, slot = (unit - 1) % 8 + 1;
                string cs = channel + "S" + slot;
                Assert.Same(Form.Get<Panel>(channel == 1 ? "pnlEPT" : "pnlDC"), Form.Get<Panel>("pnl" + channel + "main" + slot).Parent);
                Assert.Equal(unit, Form.Get<NumericUpDown>("nmrModDev" + cs).Value);
                Assert.Equal("1", Form.Get<ComboBox>("cmbMulFactr" + cs).Text);

                // Settings button and close button.
                Panel settings = Form.Get<Panel>("pnl" + channel + "Set" + slot);
                Form.Click("btn" + channel + "Set" + slot);
                Assert.True(settings.Visible);
                Form.Get<ComboBox>("txtReadUnit" + cs).SelectedIndex = 0;
                Form.Click("btn" + channel + "Close" + slot);
                Assert.False(settings.Visible);

                // Numbered button and double-click open the unit's detail panel.
                Form.Click("btn" + unit);
                Assert.Equal(unit, Form.Get<int>("SelectedPanel"));
                Assert.True(Form.Get<Panel>("pnlChart").Visible);
                Form.Click("btnPnlChartClose");
                Form.Set("SelectedPanel", 0);
                Form.DoubleClick("pnl" + channel + "main" + slot);
                Assert.Equal(unit, Form.Get<int>("SelectedPanel"));
                Assert.True(Form.Get<Panel>("pnlChart").Visible);
                Form.Click("btnPnlChartClose");
            }
        }
    }
}
