using System;

namespace CCMUI
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
        }
    }
}
