/*
 * Exercises the program's web-service paths end to end: Sql and Rows write and read the service's
 * tables directly, each test seeds rows keyed by Uid so its queries see only its own data, then
 * drives a DataShow window inside Ui.Run and checks the messages it collected, its controls and
 * the rows left behind. Each upload test works on a private copy of the saved trip, because the
 * upload may rewrite the file it sends. Expected scores are recomputed from Trip.Make's heat
 * tables and the GPS service's score table rather than hard-coded.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using IxlaZo.Class;
using Xunit;

namespace IxlaZo.Tests
{
    /// <summary>
    /// The web service calls against the stand-in that run-tests.sh starts: users, ECU and gearbox
    /// look-ups, the upload, the vehicle configuration and remark, and the trip's score.
    /// </summary>
    public class ServiceTests
    {
        // the trip is saved before a test's window thread starts: that thread must not start another
        public ServiceTests() { Trip.Saved(); }

        static string Uid()
        {
            // The "N" format gives 32 hex digits with no dashes, and 12 of them are kept; as a
            // prefix they keep one test's rows apart from rows any other run left in the same
            // tables.
            return Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>Writes to the service's tables as the program does.</summary>
        static void Sql(string sql)
        {
            // The key Comm3.Suanfa(n) must belong to the number sent beside it; the wrong-key test
            // shows that a key off by one is refused with a SoapException.
            new IM.IMCMService().update_allinfo(sql, Comm3.Suanfa(2357), 2357);
        }

        static DataTable Rows(string sql)
        {
            // Reads through the same service as Sql, with its own number 345 and key, and returns
            // only the first table of the result.
            return new IM.IMCMService().get_all_info(sql, "tab", Comm3.Suanfa(345), 345).Tables[0];
        }

        /// <summary>A copy of the saved trip, so that an upload may rewrite it.</summary>
        static string Copy(string name)
        {
            // A fresh directory per call lets the file keep the exact name asked for (a folder
            // name, for instance) without File.Copy meeting an existing file.
            string dir = Path.Combine(Path.GetTempPath(), "ixlazo-svc-" + Uid());
            Directory.CreateDirectory(dir);
            string can = Path.Combine(dir, name + ".can");
            File.Copy(Trip.Saved(), can);
            return can;
        }

        /// <summary>Fills the fields the upload needs and presses 上传; the pop-up is closed after 60 s
        /// should the upload never free the window.</summary>
        static void Upload(DataShow ds, string cjh)
        {
            Ui.Get<TextBox>(ds, "tb_cjh").Text = cjh;
            Ui.Get<TextBox>(ds, "tb_Cph").Text = "鲁A12345";
            Ui.Get<ComboBox>(ds, "comboBox1").Text = "MC11.44";
            using (System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 60000 })
            {
                // The timer stops itself first so it closes the pop-up only once; a Windows Forms
                // timer ticks on the window's thread, so it can only fire while that thread pumps
                // messages.
                watchdog.Tick += (s, e) => { watchdog.Stop(); Ui.Get<Pop>(ds, "pop").Close(); };
                watchdog.Start();
                // The timer is disposed as soon as PerformClick returns.
                Ui.Get<ToolStripButton>(ds, "toolStripButton10").PerformClick();
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void UsersFindsTheUsersOfEitherStore(bool eol)
        {
            string id = "u" + Uid();
            if (eol)
            {
                // Two users in the EOL store share the prefix id, so the like query below finds
                // both, while Exists must still reject the type 0 one.
                Sql("insert into t_user_6in1 values ('" + id + "', 'pw1', '张三', 'D01', 1, 'CN')");
                Sql("insert into t_user_6in1 values ('" + id + "x', 'pw2', '李四', 'D02', 0, 'CN')");
            }
            else
            {
                Sql("insert into k_xx_xtyh values ('" + id + "', 'pw1', '张三', 'D01', '2', '管理员')");
            }
            Users u = new Users { ISEOL = eol };
            Assert.True(u.Exists(id));
            Assert.False(u.Exists(id + "x")); // type 0 in t_user_6in1, none in k_xx_xtyh
            u.GetModel(id);
            Assert.Equal(new[] { id, id, "张三", "pw1", "D01" }, new[] { u.userid, u.ids, u.username, u.password, u.departno });
            // The EOL store has no level or certificate columns, so both come back empty.
            Assert.Equal(eol ? new[] { "", "" } : new[] { "2", "管理员" }, new[] { u.yhjb, u.Certoper });
            DataTable list = u.GetList((eol ? "userid" : "yhm") + " like '" + id + "%'").Tables[0];
            // Both stores report the user id as yhm, whichever column the filter names; sorting
            // makes the order of the rows irrelevant.
            Assert.Equal(eol ? new[] { id, id + "x" } : new[] { id }, list.Rows.Cast<DataRow>().Select(r => r["yhm"].ToString()).OrderBy(s => s).ToArray());
            Assert.Equal("张三", list.Rows.Cast<DataRow>().First(r => r["yhm"].ToString() == id)["xm"]);
        }

        [Fact]
        public void UsersModelFromARowAndAWrongKeyRefused()
        {
            string id = "u" + Uid();
            Sql("insert into t_user_6in1 values ('" + id + "', 'pw9', '王五', 'D09', 3, 'DE')");
            Users u = new Users();
            // The model is filled from a row fetched through the other service, using its own key
            // for 3486, not looked up by id.
            u.GetModel(new Service.Service().get_all_infoPW("select * from t_user_6in1 where userid='" + id + "'", "tab", Comm3.Suanfa(3486), 3486).Tables[0]);
            Assert.Equal(new[] { id, "D09", "王五", "pw9", "DE" }, new[] { u.userid, u.departno, u.username, u.password, u.gj });
            Assert.Equal(3, u.type);

            // The same insert with a key off by one must throw, and the next line shows that the
            // row was never written.
            Assert.Throws<SoapException>(() => new IM.IMCMService().update_allinfo("insert into t_user_6in1 values ('" + id + "w', 'p', 'n', 'd', 1, '')", Comm3.Suanfa(2357) + 1, 2357));
            Assert.False(new Users { ISEOL = true }.Exists(id + "w"));
        }

        [Fact]
        public void ServiceFindsEcuAndGearbox()
        {
            string fdjh = "F" + Uid(), bxk = "B" + Uid();
            Sql("insert into t_ecuqrinfo values ('" + fdjh + "', 'E" + fdjh + "', 'QR" + fdjh + "')");
            Sql("insert into t_bxk values ('" + bxk + "', '" + fdjh + "')");
            Service.Service s = new Service.Service();
            Service.ecuinfo qr = s.GetqrInfo(fdjh);
            Assert.Equal(new[] { fdjh, "E" + fdjh, "QR" + fdjh }, new[] { qr.fdjh, qr.ecuid, qr.qrinfo });
            // An unknown engine number gives null from the synchronous call rather than an
            // exception.
            Assert.Null(s.GetqrInfo(fdjh + "x"));
            Service.GetqrInfoCompletedEventArgs qrCompleted = null;
            s.GetqrInfoCompleted += (o, e) => qrCompleted = e;
            s.GetqrInfoAsync(fdjh);
            // The async call completes through the event; SpinUntil polls for up to 30 s and
            // returns false on timeout, which fails the assert.
            Assert.True(SpinWait.SpinUntil(() => qrCompleted != null, 30000));
            Assert.Equal("QR" + fdjh, qrCompleted.Result.qrinfo);

            Service.getbxkinfoCompletedEventArgs got = null;
            s.getbxkinfoCompleted += (o, e) => got = e;
            s.getbxkinfoAsync(bxk);
            Assert.True(SpinWait.SpinUntil(() => got != null, 30000));
            Assert.Equal(new[] { bxk, fdjh }, new[] { got.Result.bxkid, got.Result.fdjh });
            // Cleared so that the next wait sees the second completion, not the first.
            got = null;
            s.getbxkinfoAsync(bxk + "x");
            Assert.True(SpinWait.SpinUntil(() => got != null, 30000));
            // An unknown gearbox completes with neither an error nor a result.
            Assert.Null(got.Error);
            Assert.Null(got.Result);
        }

        /// <summary>With a configuration for the frame number the folder's row takes it; without one it
        /// keeps the description the window made, whose run time is the trip's (14:30, afternoon).</summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void UploadLeavesTheProjectOnTheServer(bool configured)
        {
            string cjh = "LZZ" + Uid();
            string can = Copy("trip");
            // The configuration row must exist before the window opens and the upload reads it.
            if (configured) Sql("insert into t_zhengche_pz values ('" + cjh + "', '配置" + cjh + "')");
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(can);
                // Noisy samples make the archive span several chunks of 512000 bytes.
                Random rnd = new Random(1);
                DataTable old = ds.pro.OldData;
                for (int i = 0; i < 20000; i++)
                {
                    // Copies row i mod Trip.Samples, so the 20000 extra rows cycle through the
                    // trip's own samples before five columns are overwritten.
                    DataRow r = old.Rows.Add(old.Rows[i % Trip.Samples].ItemArray);
                    foreach (string c in new[] { "油耗", "里程", "海拔", "瞬时油耗", "电池电压" }) r[c] = rnd.NextDouble();
                }
                Upload(ds, cjh);
                ui.Until(() => ui.Messages.Contains("上传成功"), 10);
                // The progress bar reaching 100 shows that every chunk was reported.
                Assert.Equal(100, Ui.Get<ToolStripProgressBar>(ds, "toolStripProgressBar1").Value);
            });
            DataTable cm = Rows("select folder, fdj, cjh, peizhi from t_File_CM where cjh='" + cjh + "'");
            Assert.Single(cm.Rows.Cast<DataRow>());
            Assert.Equal("MC11.44", cm.Rows[0]["fdj"]);
            if (configured) Assert.Equal("配置" + cjh, cm.Rows[0]["peizhi"]);
            else Assert.Contains("车架号:" + cjh + " 运行时间:2026/05/06 14:30:00——2026/05/06 14:32:00", cm.Rows[0]["peizhi"].ToString());
            DataTable chunks = Rows("select no, data from t_fdb where folder='" + cm.Rows[0]["folder"] + "' order by no");
            Assert.True(chunks.Rows.Count > 1);
            // Chunk numbers must run 1, 2, … with no gap, so that reading them in order rebuilds
            // the file.
            Assert.Equal(Enumerable.Range(1, chunks.Rows.Count).ToArray(), chunks.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["no"])).ToArray());
            // Compared with the file as it is after the upload, since the upload may have
            // rewritten it before sending.
            Assert.Equal(File.ReadAllBytes(can), chunks.Rows.Cast<DataRow>().SelectMany(r => (byte[])r["data"]).ToArray());
        }

        /// <summary>The stand-in unreachable: a first upload (a handed project) fails at its first
        /// chunk, a repeated one (an opened file, which names its folder) at deleting the old folder;
        /// both show the error and free the window.</summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FailedUploadShowsTheErrorAndFreesTheWindow(bool uploadedBefore)
        {
            Ui.Run(ui =>
            {
                // An opened copy carries its folder, so its upload first deletes the old folder; a
                // handed project has none and fails at its first chunk.
                DataShow ds = uploadedBefore ? ui.Open(Copy("trip")) : Trip.Handed(ui);
                // Queues the path the handed project is saved to before it is uploaded.
                if (!uploadedBefore) ui.Files.Enqueue(Path.Combine(Path.GetTempPath(), "ixlazo-svc-" + Uid() + ".can"));
                // Port 1 on the loopback address has no listener, so every service call fails to
                // connect.
                Ui.Get<IM.IMCMService>(ds, "fw").Url = "http://127.0.0.1:1/IMCMService.asmx";
                Upload(ds, "LZZ" + Uid());
                // Exactly two messages are expected: the upload question and the connection error.
                ui.Until(() => ui.Messages.Count == 2, 10);
                Assert.Equal("是否上传数据？", ui.Messages[0]);
                Assert.Contains("connect", ui.Messages[1].ToLower());
                Assert.True(Ui.Get<TabControl>(ds, "tabControl2").Enabled);
                Assert.True(Ui.Get<ToolStrip>(ds, "tool_1").Enabled);
                Assert.False(Ui.Get<Pop>(ds, "pop").Visible);
            });
        }

        /// <summary>A project handed to the window has no folder for a remark; once uploaded, the
        /// remark goes to the uploaded folder, and a second upload replaces that folder.</summary>
        [Fact]
        public void VehicleConfigurationAndRemarkAfterUpload()
        {
            string cjh = "LZZ" + Uid(), can = Path.Combine(Path.GetTempPath(), "ixlazo-svc-" + Uid() + ".can"), again = can.Replace(".can", "-again.can");
            Sql("insert into t_zhengche_pz values ('" + cjh + "', '配置" + cjh + "')");
            string first = null;
            Ui.Run(ui =>
            {
                DataShow ds = Trip.Handed(ui);
                Ui.Get<TextBox>(ds, "tb_cjh").Text = cjh;
                // Loads the vehicle configuration stored for the frame number into tb_zcpz.
                Ui.Call(ds, "button2_Click", ds, EventArgs.Empty);
                Assert.Equal("配置" + cjh, Ui.Get<TextBox>(ds, "tb_zcpz").Text);

                // The apostrophe checks that the remark reaches bz unchanged.
                Ui.Get<TextBox>(ds, "textBox3").Text = "备注'" + cjh;
                // Before any upload this only gives the not-yet-uploaded message, the first entry
                // of the list checked below.
                Ui.Call(ds, "button3_Click", ds, EventArgs.Empty);
                // Without a file of its own, the handed project is saved to this path and uploaded
                // from it.
                ui.Files.Enqueue(can);
                Upload(ds, cjh);
                ui.Until(() => ui.Messages.Contains("上传成功"), 10);
                Ui.Call(ds, "button3_Click", ds, EventArgs.Empty);
                DataTable cm = Rows("select folder, bz from t_File_CM where cjh='" + cjh + "'");
                first = cm.Rows[0]["folder"].ToString();
                Assert.Equal("备注'" + cjh, cm.Rows[0]["bz"]);

                // The second upload saves to a different path, so its bytes can be told apart from
                // the first upload's.
                ui.Files.Enqueue(again);
                Upload(ds, cjh);
                ui.Until(() => ui.Messages.Count(m => m == "上传成功") == 2, 10);
                Assert.Equal(new[] { "分析工程还未上传，不能更新评价！", "是否上传数据？", "上传成功", "更新成功", "是否上传数据？", "上传成功" }, ui.Messages);
            });
            DataTable after = Rows("select folder from t_File_CM where cjh='" + cjh + "'");
            Assert.Single(after.Rows.Cast<DataRow>());
            Assert.NotEqual(first, after.Rows[0][0]);
            // The first folder's chunks must be gone once the second upload replaces the folder.
            Assert.Empty(Rows("select no from t_fdb where folder='" + first + "'").Rows.Cast<DataRow>());
            Assert.Equal(File.ReadAllBytes(again), Rows("select data from t_fdb where folder='" + after.Rows[0][0] + "' order by no").Rows.Cast<DataRow>().SelectMany(r => (byte[])r["data"]).ToArray());
        }

        /// <summary>Opening scores the trip from the GPS service's score table (节油得分 of all
        /// samples in the evaluation text, the no-drag score in textBox4), and a project named by
        /// its folder shows that folder's configuration and records its engine.</summary>
        [Fact]
        public void OpeningScoresTheTripFromTheScoreTable()
        {
            string folder = "F" + Uid();
            // The copy below is named after this folder, which is how opening finds the folder's
            // configuration row.
            Sql("insert into t_File_CM (folder, peizhi) values ('" + folder + "', '配置" + folder + "')");
            // The score table for engine '11': score by torque and rpm.
            DataTable fs = new GPSService.Service().get_all_infoPW10018("select nj,fenshu,zs from sbh_fs_new where fdj='11'").Tables[0];
            // Rebuilt from the same trip, so its heat tables match the ones the window computes.
            Project trip = Trip.Make();
            Ui.Run(ui =>
            {
                DataShow ds = ui.Open(Copy(folder));
                TextBox pingjia = Ui.Get<TextBox>(ds, "tb_pingjia");
                // The evaluation is filled in after the window opens, so the test waits for it.
                ui.Until(() => pingjia.Text != "");
                Assert.Contains("※本次行程节油得分：" + Score(trip.Niuju_ZhuansuData, fs).ToString("0.0") + "分。", pingjia.Text);
                Assert.Equal(Score(trip.NiuJu_zhuansuData_NDS_NDT, fs).ToString("0.0"), Ui.Get<TextBox>(ds, "textBox4").Text);
                Assert.Equal("配置" + folder, Ui.Get<TextBox>(ds, "tb_zcpz").Text);
            });
            Assert.Equal("MC11.44", Rows("select fdj from t_File_CM where folder='" + folder + "'").Rows[0][0]);
        }

        /// <summary>The count-weighted mean score × 20 of the cells above 0 rpm, each looked up at its
        /// torque rounded to 10 % and rpm rounded to 100.</summary>
        static decimal Score(DataTable heat, DataTable fs)
        {
            int count = 0, sum = 0;
            // The loops leave out the last row and the first and last columns; column 0 holds the
            // torque and each other column name is an rpm.
            for (int i = 0; i < heat.Rows.Count - 1; i++)
            {
                for (int j = 1; j < heat.Columns.Count - 1; j++)
                {
                    // An empty cell counts as 0 samples.
                    int rpm = int.Parse(heat.Columns[j].ColumnName), n = heat.Rows[i][j] == DBNull.Value ? 0 : Convert.ToInt32(heat.Rows[i][j]);
                    if (rpm == 0) continue;
                    // decimal Math.Round rounds halves to even: torque 47 gives 50 and 45 gives
                    // 40, rpm 1249 gives 1200.
                    decimal nj = Math.Round(Convert.ToDecimal(heat.Rows[i][0]) / 10) * 10, zs = Math.Round(rpm / 100m) * 100;
                    DataRow r = fs.Rows.Cast<DataRow>().FirstOrDefault(x => Convert.ToDecimal(x["nj"]) == nj && Convert.ToDecimal(x["zs"]) == zs);
                    count += n;
                    // A cell with no matching row still adds its samples to count but scores 0,
                    // which lowers the mean.
                    sum += n * (r == null ? 0 : Convert.ToInt32(r["fenshu"]));
                }
            }
            // For example, 3 samples scoring 4 and 1 sample with no match give sum 12 and count 4,
            // so 12 × 20 / 4 = 60.
            return (decimal)sum * 20 / count;
        }

        [Fact]
        public void EvaluationOfATripWithoutEngineSpeedScoresZero()
        {
            Project trip = Trip.Make();
            DataTable t = trip.Niuju_ZhuansuData;
            for (int i = 0; i < t.Rows.Count - 1; i++)
                for (int j = 1; j < t.Columns.Count - 1; j++)
                    if (t.Columns[j].ColumnName != "0") t.Rows[i][j] = DBNull.Value;
            Assert.Contains("※本次行程节油得分：0.0分。", Comm3.GetZongJie(trip));
        }
    }
}
