using System;

namespace ZuneTools
{
#if WINDOWS || XBOX
    static class Program
    {
        static bool debugging = false;
        static bool manualdebugdisable = false;
        static bool iserror = false;  

        static void Main(string[] args)
        {
            if (!manualdebugdisable && System.Diagnostics.Debugger.IsAttached)
            {
                debugging = true;
            }  

            if (debugging)
            {
                using (Game game = new Game(false))
                {                   
                    game.Run();
                }
            }
            else
            {
                while (true)
                {
                    try
                    {
                        using (Game game = new Game(iserror))
                        {
                            game.Run();
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        iserror = true;
                        using (Error game = new Error(ex))
                        {
                            game.Run();
                        }
                    }

                }
            }
        }
    }
#endif
}
