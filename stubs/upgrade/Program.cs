// 替身：独立的升级程序 upgrade.exe。只把启动参数写入自身旁边的 upgrade.args.txt，然后退出。
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        File.WriteAllText(Path.Combine(dir, "upgrade.args.txt"), string.Join(" ", args));
    }
}
