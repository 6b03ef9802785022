// 実機の代わり（スタンドイン）: ウェーブクロック本体（USB機器）はここにないため、
// Fro が呼ぶメンバーだけを持つ模擬の時計です。転送されたプログラムと
// 時刻・アラーム・音プログラムの最後のフレームをプロセス内のメモリに保持し、
// ProLoad で送り返し、Execute で通過した命令のアドレスを知らせます。
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace SF17
{
    public delegate void DeviceDataEventHandler(object sender, DeviceDataEventArgs e);
    public delegate void DeviceErrorEventHandler(object sender, DeviceErrorEventArgs e);
    public delegate void DeviceMessageEventHandler(object sender, DeviceMessageEventArgs e);

    public class DeviceDataEventArgs : EventArgs
    {
        public byte[] data;

        public DeviceDataEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public class DeviceErrorEventArgs : EventArgs
    {
    }

    public class DeviceMessageEventArgs : EventArgs
    {
    }

    public class AuroraDevice : Component
    {
        //模擬の時計（1プロセスに1台）
        private static bool connected;
        private static List<byte> receiving;
        private static readonly Dictionary<byte, byte[]> frames = new Dictionary<byte, byte[]>();

        public event EventHandler DeviceArrived;
        public event EventHandler DeviceRemoved;
        public event DeviceDataEventHandler DataRecieved;
        public event DeviceDataEventHandler DataSend;
        public event EventHandler TransferCompleted;
        public event DeviceErrorEventHandler DeviceError;
        public event DeviceMessageEventHandler DeviceMessage;

        public AuroraDevice()
        {
        }

        public AuroraDevice(IContainer container)
        {
            container.Add(this);
        }

        public bool IsPresent()
        {
            return true;
        }

        public void Connect()
        {
            connected = true;
        }

        public void ReadStart()
        {
            connected = true;
        }

        //1バイトずつ受け取る: 240(プログラム)/241(時刻)/242(アラーム)/243(音) で始まり 250 で終わる
        public void Transfer(byte[] buf)
        {
            foreach (byte b in buf)
            {
                if (receiving == null)
                {
                    if (b >= 240 && b <= 243)
                    {
                        receiving = new List<byte> { b };
                    }
                }
                else if (b == 250)
                {
                    frames[receiving[0]] = receiving.GetRange(1, receiving.Count - 1).ToArray();
                    receiving = null;
                }
                else
                {
                    receiving.Add(b);
                }
            }
        }

        //保持しているプログラムを1バイトずつ送り返す
        public void ProLoad()
        {
            foreach (byte b in Program_Bytes())
            {
                Raise(0x00, b);
            }
            Raise(0x00, 250);
        }

        //アドレス0から次アドレスをたどり、通過した命令のアドレスを知らせる
        public void Execute()
        {
            byte[] pro = Program_Bytes();
            var seen = new List<int>();
            int address = 0;
            while (address < pro.Length && !seen.Contains(address))
            {
                seen.Add(address);
                Raise(0x11, (byte)address);
                int offset = Next_Offset(pro[address]);
                if (offset < 0 || address + offset >= pro.Length)
                {
                    break;
                }
                address = pro[address + offset];
            }
            Raise(0xFF, 0xFF);
        }

        //次アドレスが命令の何バイト目にあるか（無い命令は -1）
        private static int Next_Offset(byte com)
        {
            if (com < 128 || com == 131 || com == 132) return 4;
            if (com == 231 || com == 196) return -1;
            if (com == 200) return 6;
            if (com == 140 || com == 163 || com == 164 || com == 175 || com == 182 || com == 183) return 3;
            if (com == 135 || (com >= 160 && com <= 162) || com == 172 || com == 173 || com == 190 || com == 195) return 2;
            return 1;
        }

        private static byte[] Program_Bytes()
        {
            byte[] pro;
            return frames.TryGetValue(240, out pro) ? pro : new byte[0];
        }

        private void Raise(byte kind, byte value)
        {
            if (connected && DataRecieved != null)
            {
                DataRecieved(this, new DeviceDataEventArgs(new byte[] { 0x00, kind, value }));
            }
        }
    }
}
