/*
 * Lets the user switch the W32Time NTP server on or off and edit its sync range and poll interval,
 * all held as DWORD values under HKEY_LOCAL_MACHINE. On first show it checks the OS version and
 * registry access. It then records the current values once in an ini file next to the executable
 * and restarts the service before filling the form through RenewForm. Apply validates the fields,
 * writes the values, restarts the service and reloads the form. Reset writes the ini values back
 * the same way. RegGetInt and RegSetInt perform every registry access and show their own error
 * message, so callers only test the bool.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.ServiceProcess;

namespace NtpSvSetting
{
    public partial class fMain : Form
    {
        #region KERNEL32.DLLインポート

        /// <summary>
        /// Returns the number of characters copied. When the key or the file is absent it copies
        /// the default, and callers pass "" so they can test for a missing entry with sb.Length ==
        /// 0.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedString,
            uint nSize,
            string lpFileName);

        [DllImport("KERNEL32.DLL")]
        public static extern uint GetPrivateProfileInt(
            String lpAppName,
            String lpKeyName,
            int nDefault,
            String lpFileName);

        /// <summary>
        /// Writes one entry into the [Backup] section of the ini file and creates the file if
        /// needed. Callers here ignore the return value.
        /// </summary>
        [DllImport("KERNEL32.DLL")]
        public static extern uint WritePrivateProfileString(
            string lpAppName,
            string lpKeyName,
            string lpString,
            string lpFileName);

        #endregion KERNEL32.DLLインポート

        #region 共通

        /// <summary>
        /// All three paths are relative to HKEY_LOCAL_MACHINE. RegGetInt and RegSetInt open them
        /// under Registry.LocalMachine.
        /// </summary>
        const string reg_ntpserver = @"SYSTEM\CurrentControlSet\Services\W32Time\TimeProviders\NtpServer";
        const string reg_ntpclient = @"SYSTEM\CurrentControlSet\Services\W32Time\TimeProviders\NtpClient";
        const string reg_config = @"SYSTEM\CurrentControlSet\Services\W32Time\Config";
        /// <summary>
        /// This is the service RebootService restarts, both at startup and after Apply or Reset, so
        /// that the changed registry values are reread.
        /// </summary>
        const string service_name = "W32Time";

        #endregion 共通

        /// <summary>
        /// 現在のサーバー状態を取得してフォームに表示します。
        /// </summary>
        void RenewForm()
        {
            // The form is filled section by section from the registry. Each read that fails
            // returns at once, so earlier sections already show new values and later ones keep
            // what they showed before. RegGetInt has already reported the error by then.
            bool ret;
            int tmp_val;  // 返却用汎用整数
            #region サーバー状態
            // 状態値の取得
            ret = RegGetInt(reg_ntpserver, "Enabled", 0, out tmp_val);
            if (ret == false)
            {
                // 失敗したら何もしない
                return;
            }
            // 状態に応じて文字列と動作を決定する・・・停止中：0,他：1
            txtNtpSvStatus.Text = (tmp_val == 0) ? "停止中" : "稼働中";
            // Setting both radios explicitly keeps them opposite even though they share a group
            // box. A value of 0 selects Stop, and any other value selects Start.
            radioStart.Checked = (tmp_val != 0);
            radioStop.Checked = !(radioStart.Checked);
            #endregion
            #region 同期範囲
            // データの取得
            ret = RegGetInt(reg_config, "MaxNegPhaseCorrection", 1800, out tmp_val);
            if (ret == false)
            {
                // 失敗したら何もしない
                return;
            }
            // -1 is what btnSet_Click stores when a range checkbox is cleared. DWORD 0xFFFFFFFF
            // comes back from GetValue as int -1. Unchecking the box also fires
            // chkRange1_CheckedChanged, which disables the three text boxes.
            if(tmp_val == -1)
            {
                chkRange1.Checked = false;
                txtRangeHour1.Text = "0";
                txtRangeMin1.Text = "0";
                txtRangeSec1.Text = "0";
            }
            else
            {
                chkRange1.Checked = true;
                int val_hour, val_min, val_sec;
                // When the value is missing, the 1800 default splits into 0 hours, 30 minutes and
                // 0 seconds. A value of 3725 would give 1, 2 and 5.
                ConvSecToHourMinSec(tmp_val, out val_hour, out val_min, out val_sec);
                txtRangeHour1.Text = val_hour.ToString();
                txtRangeMin1.Text = val_min.ToString();
                txtRangeSec1.Text = val_sec.ToString();
            }
            // データの取得
            ret = RegGetInt(reg_config, "MaxPosPhaseCorrection", 1800, out tmp_val);
            if (ret == false)
            {
                // 失敗したら何もしない
                return;
            }
            // The same handling applies to the second range, which btnSet_Click also stores as -1
            // when chkRange2 is cleared.
            if(tmp_val == -1)
            {
                chkRange2.Checked = false;
                txtRangeHour2.Text = "0";
                txtRangeMin2.Text = "0";
                txtRangeSec2.Text = "0";
            }
            else
            {
                chkRange2.Checked = true;
                int val_hour, val_min, val_sec;
                ConvSecToHourMinSec(tmp_val, out val_hour, out val_min, out val_sec);
                txtRangeHour2.Text = val_hour.ToString();
                txtRangeMin2.Text = val_min.ToString();
                txtRangeSec2.Text = val_sec.ToString();
            }
            #endregion 同期範囲
            #region 同期間隔
            // データの取得
            ret = RegGetInt(reg_ntpclient, "SpecialPollInterval", 900, out tmp_val);
            if (ret == false)
            {
                // 失敗したら何もしない
                return;
            }
            // The interval has no -1 case. Any value of 0 or less shows as 0:0:0, and the 900
            // default shows as 0 hours, 15 minutes, 0 seconds.
            int val_hour2, val_min2, val_sec2;
            ConvSecToHourMinSec(tmp_val, out val_hour2, out val_min2, out val_sec2);
            txtIntervalHour.Text = val_hour2.ToString();
            txtIntervalMin.Text = val_min2.ToString();
            txtIntervalSec.Text = val_sec2.ToString();
            #endregion
        }
        #region OS設定

        /// <summary>
        /// OS設定をチェックします。
        /// </summary>
        /// <returns>可
        /// [true=対応OS][false=非対応OS]</returns>
        bool CheckOsVersion()
        {
            // 戻り値
            bool ret = true;

            // The check fails only when Major <= 5 and Minor is 0. So 5.0 fails, while 5.1 and
            // 10.0 pass.
            OperatingSystem ose = System.Environment.OSVersion;
            // Windows2000以前だったら遮断する
            if ((ose.Version.Major <= 5) && (ose.Version.Minor < 1))
            {
                ret = false;
            }

            return ret;
        }

        #endregion OS設定
        #region 指定キー

        /// <summary>
        /// 整数値を取得する
        /// </summary>
        /// <param name="reg_path">HKEY_LOCAL_MACHINEからのキーパス</param>
        /// <param name="reg_key">キー名</param>
        /// <param name="default_val">デフォルト値</param>
        /// <param name="out_val">取得した値を返す</param>
        /// <returns> 結果
        /// [true=成功][false=失敗]</returns>
        bool RegGetInt(string reg_path, string reg_key, int default_val, out int out_val)
        {
            bool ret = false;
            // A failed read leaves out_val at 0 and returns false, so callers must check the
            // result before using the value.
            out_val = 0;

            RegistryKey reg = null;
            // CreateSubKey opens the key with write access and creates it if it is missing, so a
            // lack of rights throws here. fMain_Shown relies on this to test permissions. If the
            // stored value is not a DWORD, the (int) cast throws and the read counts as a failure.
            try
            {
                // キーの取得
                reg = Registry.LocalMachine.CreateSubKey(reg_path);
                // 指定した項目から値を取得する
                out_val = (int)reg.GetValue(reg_key, default_val);

                ret = true;
            }
            catch (Exception ex)
            {
                // Every failure is reported to the user here, so callers only need to stop on
                // false.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reg != null)
                {
                    reg.Close();
                }
            }

            return ret;
        }
        /// <summary>
        /// 整数値をセットする
        /// </summary>
        /// <param name="reg_path">HKEY_LOCAL_MACHINEからのキーパス</param>
        /// <param name="reg_key">キー名</param>
        /// <param name="reg_val">値</param>
        /// <returns>結果
        /// [true=成功][false=失敗]</returns>
        bool RegSetInt(string reg_path, string reg_key, int reg_val)
        {
            bool ret = false;

            RegistryKey reg = null;
            // Each value is written as a DWORD, so int -1 is stored as 0xFFFFFFFF and RegGetInt
            // reads it back as -1.
            try
            {
                // キーの取得
                reg = Registry.LocalMachine.CreateSubKey(reg_path);

                // 値の設定
                reg.SetValue(reg_key, reg_val, RegistryValueKind.DWord);

                ret = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (reg != null)
                {
                    reg.Close();
                }
            }

            return ret;
        }
        #endregion 指定キー

        /// <summary>
        /// Registry → ini
        /// </summary>
        void RegBackup()
        {
            // The ini file sits beside the executable with the same name, for example app.exe
            // becomes app.ini.
            string IniFilePath = System.IO.Path.ChangeExtension(Application.ExecutablePath, ".ini");
            // データの取得
            StringBuilder sb = new StringBuilder(128);
            GetPrivateProfileString("Backup", "Enabled", "", sb, (uint)sb.Capacity, IniFilePath);
            // The backup is written only when no [Backup] Enabled entry exists yet. Later runs
            // therefore keep the values captured first, and RegRestore returns to those values.
            if (sb.Length == 0)
            {
                int reg_val;
                #region ini作成(バックアップ)
                // If a read fails, its entry is simply not written. When that read is Enabled, the
                // next start sees no entry and takes the whole backup again.
                bool ret = RegGetInt(reg_ntpserver, "Enabled", 0, out reg_val);
                if(ret)
                {
                    WritePrivateProfileString("Backup", "Enabled", reg_val.ToString(), IniFilePath);
                }
                ret = RegGetInt(reg_config, "AnnounceFlags", 0, out reg_val);
                if (ret)
                {
                    WritePrivateProfileString("Backup", "AnnounceFlags", reg_val.ToString(), IniFilePath);
                }
                ret = RegGetInt(reg_config, "MaxNegPhaseCorrection", 1800, out reg_val);
                if (ret)
                {
                    WritePrivateProfileString("Backup", "MaxNegPhaseCorrection", reg_val.ToString(), IniFilePath);
                }
                ret = RegGetInt(reg_config, "MaxPosPhaseCorrection", 1800, out reg_val);
                if (ret)
                {
                    WritePrivateProfileString("Backup", "MaxPosPhaseCorrection", reg_val.ToString(), IniFilePath);
                }
                ret = RegGetInt(reg_ntpclient, "SpecialPollInterval", 900, out reg_val);
                if (ret)
                {
                    WritePrivateProfileString("Backup", "SpecialPollInterval", reg_val.ToString(), IniFilePath);
                }
                #endregion ini作成(バックアップ)
            }
        }
        /// <summary>
        /// 設定
        /// </summary>
        /// <returns>結果
        /// [true=成功][false=失敗]</returns>
        bool RegRestore()
        {
            // Returns false without writing anything when the ini file has no [Backup] Enabled
            // entry. btnInit_Click then skips the restart and the refresh.
            bool ret = false;

            string IniFilePath = System.IO.Path.ChangeExtension(Application.ExecutablePath, ".ini");
            // データの取得
            StringBuilder sb = new StringBuilder(128);
            string key_name = "Enabled";
            GetPrivateProfileString("Backup", key_name, "", sb, (uint)sb.Capacity, IniFilePath);
            if (sb.Length != 0)
            {
                int val;
                // A value that cannot be parsed falls back to the same default RegGetInt uses for
                // that name: 0 for Enabled and AnnounceFlags, 1800 for the phase corrections and
                // 900 for the poll interval. Entries missing apart from Enabled are skipped.
                if (!int.TryParse(sb.ToString(), out val))
                {
                    val = 0;
                }
                RegSetInt(reg_ntpserver, key_name, val);

                key_name = "AnnounceFlags";
                GetPrivateProfileString("Backup", key_name, "", sb, (uint)sb.Capacity, IniFilePath);
                if (sb.Length != 0)
                {
                    if (!int.TryParse(sb.ToString(), out val))
                    {
                        val = 0;
                    }
                    RegSetInt(reg_config, key_name, val);
                }
                key_name = "MaxNegPhaseCorrection";
                GetPrivateProfileString("Backup", key_name, "", sb, (uint)sb.Capacity, IniFilePath);
                if (sb.Length != 0)
                {
                    if (!int.TryParse(sb.ToString(), out val))
                    {
                        val = 1800;
                    }
                    RegSetInt(reg_config, key_name, val);
                }
                key_name = "MaxPosPhaseCorrection";
                GetPrivateProfileString("Backup", key_name, "", sb, (uint)sb.Capacity, IniFilePath);
                if (sb.Length != 0)
                {
                    if (!int.TryParse(sb.ToString(), out val))
                    {
                        val = 1800;
                    }
                    RegSetInt(reg_config, key_name, val);
                }
                key_name = "SpecialPollInterval";
                GetPrivateProfileString("Backup", key_name, "", sb, (uint)sb.Capacity, IniFilePath);
                if (sb.Length != 0)
                {
                    if (!int.TryParse(sb.ToString(), out val))
                    {
                        val = 900;
                    }
                    RegSetInt(reg_ntpclient, key_name, val);
                }

                // The result reflects only that the Enabled entry was present. The individual
                // RegSetInt results are not combined into it, although each failure has already
                // been shown by RegSetInt.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 秒をhh mm ssの形式に変える
        /// </summary>
        /// <param name="val"></param>
        /// <param name="hour"></param>
        /// <param name="min"></param>
        /// <param name="sec"></param>
        void ConvSecToHourMinSec(int val, out int hour, out int min, out int sec)
        {
            #region HH MM SSに変換
            hour = min = sec = 0;
            // Zero or negative input, including -1, yields 0:0:0. Otherwise the whole hours are
            // taken first and the remainder is split into minutes and seconds.
            if (val > 0)
            {
                sec = val;
                hour = sec / 3600;
                sec = sec - hour * 3600;
                min = sec / 60;
                sec = sec - min * 60;
            }
            #endregion
        }
        /// <summary>
        /// hh mm ssの形式を秒まで変換する
        /// </summary>
        /// <param name="hour"></param>
        /// <param name="min"></param>
        /// <param name="sec"></param>
        /// <param name="val"></param>
        void ConvHourMinSecToSec(int hour, int min, int sec, out int val)
        {
            #region HH MM SSから秒数に変換
            // For example 1 h 30 m 5 s gives 3600 + 1800 + 5 = 5405. The largest input the fields
            // allow is 9999:59:59, which is 35,999,999 and fits in an int.
            val = hour * 3600 + min * 60 + sec;
            #endregion
        }

        /// <summary>
        /// Windowsサービスを再起動
        /// </summary>
        /// <returns>結果
        /// [true=成功][false=失敗]</returns>
        bool RebootService(string name)
        {
            bool ret = false;

            ServiceController sc = null;
            try
            {
                sc = new ServiceController(name);

                // If the service cannot be stopped, no stop is requested. The wait below then
                // returns only if the service is already stopped.
                if (sc.CanStop == true)
                {
                    sc.Stop();
                }
                #region サービス停止待ち
                // Both waits share this 30-second limit. WaitForStatus throws when the state is
                // not reached in time, and the catch turns that into a false result with a
                // message.
                TimeSpan span = new TimeSpan(0, 0, 30);
                sc.WaitForStatus(ServiceControllerStatus.Stopped, span);
                #endregion　サービス停止待ち
                // Start is issued only after the stopped state is confirmed. Calling it while the
                // service is still running would throw.
                sc.Start();
                #region サービス実行状態確認
                sc.WaitForStatus(ServiceControllerStatus.Running, span);
                #endregion　サービス実行状態確認

                ret = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (sc != null)
                {
                    // サービスを解放する
                    sc.Dispose();
                }
            }

            return ret;
        }

        /// <summary>
        /// Set just before Application.Exit on a fatal startup error so that fMain_FormClosing
        /// skips its confirmation prompt.
        /// </summary>
        bool mForceExitFlag;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public fMain()
        {
            InitializeComponent();
        }

        #region フォームイベント

        private void fMain_Load(object sender, EventArgs e)
        {
            // フォーム表示文字列
            this.Text = Application.ProductName + "  (Version " + Application.ProductVersion + ")";

            // デフォルト表示値
            txtNtpSvStatus.Text = "";

            // These placeholders replace the designer's sample values. fMain_Shown overwrites them
            // through RenewForm once the checks pass.
            radioStart.Checked = true;

            chkRange1.Checked = true;
            txtRangeHour1.Text = "0";
            txtRangeMin1.Text = "0";
            txtRangeSec1.Text = "0";

            chkRange2.Checked = true;
            txtRangeHour2.Text = "0";
            txtRangeMin2.Text = "0";
            txtRangeSec2.Text = "0";


            txtIntervalHour.Text = "0";
            txtIntervalMin.Text = "0";
            txtIntervalSec.Text = "0";

            //フラグ
            mForceExitFlag = false;
        }

        private void fMain_Shown(object sender, EventArgs e)
        {
            bool ret;

            #region OS設定チェック
            // The checks run in a fixed order: OS version, registry access, backup, service
            // restart, form refresh. Each fatal failure exits before any later step runs.
            if (CheckOsVersion() == false)
            {
                string message = "このＯＳでは動作しません！";
                MessageBox.Show(message, "OSエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mForceExitFlag = true;
                Application.Exit();
                return;
            }
            #endregion OS設定チェック

            #region 権限チェック
            int check;
            // This read only tests access, because RegGetInt opens the key with write rights. The
            // value itself is discarded.
            ret = RegGetInt(reg_ntpserver, "Enabled", 0, out check);
            if (ret == false)
            {
                string message = "レジストリを操作できません。ユーザーアカウントの権限を確認してください。";
                MessageBox.Show(message, "ユーザー権限エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mForceExitFlag = true;
                Application.Exit();
                return;

            }
            #endregion

            #region NTPサーバーコントロール(Windowsサービス)
            // The backup is taken before the restart and before any edit, so the ini file holds
            // the values found on the first run.
            RegBackup();
            // Windowsサービス再起動
            ret = RebootService(service_name);
            if (ret == false)
            {
                string message = "Windowsサービスを操作できません。ユーザーアカウントの権限を確認してください。";
                MessageBox.Show(message, "Windowsサービスアクセスエラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                mForceExitFlag = true;
                Application.Exit();
                return;
            }
            #endregion

            // The form is filled only after the restart succeeds, so the status shown is what the
            // restarted service was given.
            RenewForm();
        }

        // 終了確認
        private void fMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A forced exit skips the prompt. Otherwise answering No cancels the close.
            if(mForceExitFlag)
            {
                return;
            }
            if (MessageBox.Show("終了しますか？", "終了確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
            {
                e.Cancel = true;
            }
        }
        #endregion フォームイベント

        #region ボタンイベント

        // 初期状態
        private void btnInit_Click(object sender, EventArgs e)
        {
            // 初期状態設定の確認
            if (MessageBox.Show("初期状態に戻しますか？", "初期状態設定の確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
            {
                // 初期状態の設定はキャンセルされました
                return;
            }

            // The service is restarted and the form refreshed only when RegRestore found a backup.
            // The result of the restart is not checked here.
            if (RegRestore())
            {
                // Windowsサービス再起動
                RebootService(service_name);

                RenewForm();
            }
        }

        // 適用
        private void btnSet_Click(object sender, EventArgs e)
        {
            string message;

            #region 適用チェック
            #region レジストリ・時系列・最大正確時刻比率
            // 同期範囲「時」を数値(-1)に変換する
            int val_hour, val_min, val_sec, timerange_val1 = -1;
            // When the box is unchecked, timerange_val1 stays -1, and that value is later written
            // as the disabled marker that RenewForm recognises.
            if (chkRange1.Checked == true)
            {
                // 時、必須チェック
                if (int.TryParse(txtRangeHour1.Text, out val_hour) == false)
                {
                    message = "「時間」を正しく入力してください";
                    MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtRangeHour1.Focus();
                    return;
                }
                // An empty or unparsable minute becomes 60, so it fails the 0–59 range check below
                // with the minutes message instead of passing silently. The seconds field works
                // the same way.
                if (int.TryParse(txtRangeMin1.Text, out val_min) == false)
                {
                    val_min = 60;
                }
                // 分チェック
                if (val_min < 0 || val_min > 59)
                {
                    message = "「分」を正しく入力してください";
                    MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtRangeMin1.Focus();
                    return;
                }
                if (int.TryParse(txtRangeSec1.Text, out val_sec) == false)
                {
                    val_sec = 60;
                }
                // 秒チェック
                if (val_sec < 0 || val_sec > 59)
                {
                    message = "「秒」を正しく入力してください";
                    MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtRangeSec1.Focus();
                    return;
                }

                // 時、分、秒、含め最小単位チェック
                ConvHourMinSecToSec(val_hour, val_min, val_sec, out timerange_val1);
                // The whole range must be at least one second. For example 0:0:0 is rejected and
                // focus returns to the hour box, while 0:0:1 passes.
                if (timerange_val1 < 1)
                {
                    message = "「時」「分」「秒」を正しく入力してください";
                    MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtRangeHour1.Focus();
                    return;
                }
            }

            // 間隔で遅れている場合
            int timerange_val2 = -1;
            // The second range follows the same rules and stays -1 when its box is unchecked.
            if (chkRange2.Checked == true)
            {
                // The hour, minute and second variables are reused here. The first range's result
                // is already stored in timerange_val1, so overwriting them is harmless.
                if (int.TryParse(txtRangeHour2.Text, out val_hour) == false)
                {
                    message = "「時間」を正しく入力してください";
                    MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtRangeHour2.Focus();
                    return;
                }
                if (int.TryParse(txtRangeMin2.Text, out val_min) == false)
                {
                    val_min = 60;
                }
                if (val_min < 0 || val_min > 59)
                {
                    message = "「分」を正しく入力してください";
                    MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtRangeMin2.Focus();
                    return;
                }
                if (int.TryParse(txtRangeSec2.Text, out val_sec) == false)
                {
                    val_sec = 60;
                }
                if (val_sec < 0 || val_sec > 59)
                {
                    message = "「秒」を正しく入力してください";
                    MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtRangeSec2.Focus();
                    return;
                }
                ConvHourMinSecToSec(val_hour, val_min, val_sec, out timerange_val2);
                if (timerange_val2 < 1)
                {
                    message = "「時」「分」「秒」を正しく入力してください";
                    MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtRangeHour2.Focus();
                    return;
                }
            }
            #endregion

            #region 時系列・NTPクライアント
            // 同期間隔
            int interval_val = 0;
            // 時、必須チェック
            if (int.TryParse(txtIntervalHour.Text, out val_hour) == false)
            {
                message = "「時間」を正しく入力してください";
                MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIntervalHour.Focus();
                return;
            }
            if (int.TryParse(txtIntervalMin.Text, out val_min) == false)
            {
                val_min = 60;
            }
            // 分チェック
            if (val_min < 0 || val_min > 59)
            {
                message = "「分」を正しく入力してください";
                MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIntervalMin.Focus();
                return;
            }
            if (int.TryParse(txtIntervalSec.Text, out val_sec) == false)
            {
                val_sec = 60;
            }
            // 秒チェック
            if (val_sec < 0 || val_sec > 59)
            {
                message = "「秒」を正しく入力してください";
                MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIntervalSec.Focus();
                return;
            }

            // 時、分、秒、含め最小単位チェック
            ConvHourMinSecToSec(val_hour, val_min, val_sec, out interval_val);
            // The poll interval has no checkbox, so it must always total at least one second
            // before anything is written.
            if (interval_val < 1)
            {
                message = "「時」「分」「秒」を正しく入力してください";
                MessageBox.Show(message, "適用チェック", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtIntervalHour.Focus();
                return;
            }
            #endregion
            #endregion 適用チェック

            // 適用の確認
            if (MessageBox.Show("画面の情報を適用しますか？", "適用の確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.No)
            {
                // 適用はキャンセルされた
                return;
            }

            #region 適用
            // NTPサーバー開始
            int val = (radioStart.Checked == true) ? 1 : 0;
            // The values are written in order: Enabled, AnnounceFlags fixed at 5, the two ranges,
            // then the poll interval. The first failure stops the sequence, so the values written
            // before it stay in place and the service is not restarted.
            bool ret = RegSetInt(reg_ntpserver, "Enabled", val);
            if (ret == false)
            {
                return;
            }
            // デフォルト値
            ret = RegSetInt(reg_config, "AnnounceFlags", 5);
            if (ret == false)
            {
                return;
            }

            // NTPサーバー情報
            ret = RegSetInt(reg_config, "MaxNegPhaseCorrection", timerange_val1);
            if (ret == false)
            {
                return;
            }
            // A disabled range is written here as -1, which is stored as DWORD 0xFFFFFFFF.
            ret = RegSetInt(reg_config, "MaxPosPhaseCorrection", timerange_val2);
            if (ret == false)
            {
                return;
            }

            // クライアント情報
            ret = RegSetInt(reg_ntpclient, "SpecialPollInterval", interval_val);
            if (ret == false)
            {
                return;
            }
            #endregion

            // Windowsサービス再起動
            ret = RebootService(service_name);
            // If the restart fails, RebootService has already shown the error, and the form is
            // neither refreshed nor followed by the success message.
            if (ret == false)
            {
                return;
            }

            #region 状態表示の確認
            // The form is reread from the registry so it shows the stored values rather than what
            // was typed. For example 0:90:0 could not get this far, but 2:0:0 is redisplayed from
            // 7200.
            RenewForm();
            #endregion

            message = "NTPサーバーの設定を適用しました。";
            MessageBox.Show(message, "適用結果", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // 終了
            this.Close();
        }

        #endregion ボタンイベント

        private void chkRange1_CheckedChanged(object sender, EventArgs e)
        {
            // The three time boxes follow the box's state. The event also fires when RenewForm or
            // fMain_Load change Checked, so loading a -1 value disables the fields.
            txtRangeHour1.Enabled = txtRangeMin1.Enabled = txtRangeSec1.Enabled
                = ((CheckBox)sender).Checked;
        }

        private void chkRange2_CheckedChanged(object sender, EventArgs e)
        {
            txtRangeHour2.Enabled = txtRangeMin2.Enabled = txtRangeSec2.Enabled
                = ((CheckBox)sender).Checked;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RenewForm();
        }

        private void txtKeyPressEvent(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0–9 and backspace are accepted, and every other character is dropped
            // by setting Handled. The time fields therefore hold only digits when typed.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '\b'))
            {
                e.Handled = true;
            }
        }
    }
}
