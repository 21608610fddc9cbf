using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BRIROVIA.Kernel
{
    /// <summary>
    /// 常用工具方法
    /// </summary>
    public static class UtilsHelper
    {
        //读 ini（同 GetPrivateProfileString），没有时返回 def
        public static string ReadIniData(string section, string key, string def, string iniPath)
        {
            try
            {
                bool inSection = false;
                // Any section with a matching name is searched, and the first matching key wins. A
                // missing file goes to the catch and gives def.
                foreach (string line in File.ReadAllLines(iniPath))
                {
                    string s = line.Trim();
                    // The key must be non-empty (i > 0). The value is everything after the first
                    // '=', so "a=b=c" gives "b=c".
                    int i = s.IndexOf('=');
                    if (s.StartsWith("["))
                    {
                        // Section names are matched without case and without the brackets and
                        // spaces around them.
                        inSection = s.Trim('[', ']', ' ').Equals(section, StringComparison.OrdinalIgnoreCase);
                    }
                    else if (inSection && i > 0 && s.Substring(0, i).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    {
                        return s.Substring(i + 1).Trim();
                    }
                }
            }
            catch
            { }
            return def;
        }

        //写 ini（同 WritePrivateProfileString），文件或节不存在时新建
        public static bool WriteIniData(string section, string key, string value, string iniPath)
        {
            try
            {
                List<string> lines = File.Exists(iniPath) ? new List<string>(File.ReadAllLines(iniPath)) : new List<string>();
                int at = -1;//插入位置：-1 没有该节，-2 已改写原值
                for (int n = 0; n < lines.Count; n++)
                {
                    string s = lines[n].Trim();
                    int i = s.IndexOf('=');
                    if (s.StartsWith("["))
                    {
                        // A new header after the target section ends the search, so the key was
                        // not in that section.
                        if (at >= 0)
                        {
                            break;
                        }
                        if (s.Trim('[', ']', ' ').Equals(section, StringComparison.OrdinalIgnoreCase))
                        {
                            // at first points just past the header and then moves past each
                            // non-blank line, so a new key goes after the section's last entry,
                            // before any blank lines.
                            at = n + 1;
                        }
                    }
                    else if (at >= 0 && i > 0 && s.Substring(0, i).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The whole line is replaced, and the key is written with the caller's
                        // casing.
                        lines[n] = key + "=" + value;
                        at = -2;
                        break;
                    }
                    else if (at >= 0 && s.Length > 0)
                    {
                        at = n + 1;
                    }
                }
                if (at == -1)
                {
                    // A missing section is added at the end of the file, with the key directly
                    // under it.
                    lines.Add("[" + section + "]");
                    at = lines.Count;
                }
                if (at >= 0)
                {
                    lines.Insert(at, key + "=" + value);
                }
                // The whole file is rewritten in UTF-8, whatever its earlier encoding was.
                File.WriteAllLines(iniPath, lines);
                return true;
            }
            catch
            {
                return false;
            }
        }

        //取行中某列的值，列不存在或为空时返回 ""
        public static string GetRowValue(DataRow row, string column)
        {
            // A null row, a missing column and DBNull all give "".
            if (row == null || !row.Table.Columns.Contains(column) || row.IsNull(column))
            {
                return "";
            }
            return row[column].ToString();
        }

        //递归删除目录，忽略错误和不存在的目录
        public static void DeleteDirectory(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch
            { }
        }

        //大陆手机号：11 位，1[3-9] 开头
        public static bool CheckPhoneIsAble(string phone)
        {
            // "13812345678" matches. "12812345678" fails because the second digit must be 3–9, and
            // a "+86" prefix or spaces also fail.
            return phone != null && Regex.IsMatch(phone, @"^1[3-9]\d{9}$");
        }

        //窗口截图
        public static Bitmap CaptureWindow(IntPtr hWnd)
        {
            // hWnd must belong to a control of this process, otherwise ctl is null.
            Control ctl = Control.FromHandle(hWnd);
            // Math.Max keeps the size at least 1×1, because Bitmap rejects a zero width or height.
            Bitmap bmp = new Bitmap(Math.Max(1, ctl.Width), Math.Max(1, ctl.Height));
            ctl.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }

        //是否空白页：抽样的像素全为同一颜色
        public static bool isBlackWhite(Bitmap bmp)
        {
            int first = bmp.GetPixel(0, 0).ToArgb();
            // The step is 1/50 of each side, giving about 50×50 samples; a width of 1000 checks
            // every 20th pixel. Math.Max keeps the step at 1 or more for images under 50 px.
            int dx = Math.Max(1, bmp.Width / 50), dy = Math.Max(1, bmp.Height / 50);
            for (int y = 0; y < bmp.Height; y += dy)
            {
                for (int x = 0; x < bmp.Width; x += dx)
                {
                    // Full ARGB values are compared, so a page of any single colour counts as
                    // blank, not only black or white.
                    if (bmp.GetPixel(x, y).ToArgb() != first)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //是否 64 位操作系统
        public static bool IsSys64bit()
        {
            return Environment.Is64BitOperatingSystem;
        }
    }
}
