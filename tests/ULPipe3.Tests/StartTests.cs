using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Factory7.Win32;
using Xunit;

namespace ULPipe3.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartSpawnsDefaultPanelsAndExitWritesProfile()
        {
            H.NewHome();
            Form1 form = new Form1();
            Assert.True(Directory.Exists(H.AppData));
            form.Show();
            Application.DoEvents();
            List<CFormBase> panels = H.Get<List<CFormBase>>(form, "m_children");
            Assert.Equal(new[] { "Uplow", "Strconv", "Filinfo", "Filediv", "Launch", "Passwd" }, panels.Select(p => p.ChTypeName));
            Assert.All(panels, p => Assert.True(p.Visible));

            H.Call(form, "mnu_exit_Click", null, System.EventArgs.Empty);
            Application.DoEvents();
            string ini = Path.Combine(H.AppData, "ULPipe3.ini");
            Assert.True(File.Exists(ini));
            Assert.Equal("Passwd", CsWin32.CsGetProfile("PanelSpawn", "Panel.6", "", ini));
        }
    }
}
