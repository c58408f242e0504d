/*
 * Maps a boarding pass layout type to the direct-print class that draws it.
 */
using WelraRix.App.Session;
using WelraRix.Server.Database.Settings;
using System;

namespace WelraRix.App.Printing.WelraRix.App.Printing
{
    public static class DirectPrintBoardingPassFactory
    {
        public static DirectPrintBoardingPass Instantiate(SettingsSystem.BoardingPassLayoutType boardingPassLayoutType, DirectPrint directPrint)
        {
            // Only BoardingPass_Style1 has a layout and any other value throws, so a new layout
            // type needs its own branch here.
            if (boardingPassLayoutType == SettingsSystem.BoardingPassLayoutType.BoardingPass_Style1)
                return new DirectPrintBoardingPassSD(directPrint);

            else throw new Exception($"Boarding pass layout type {boardingPassLayoutType} has no layout code defined");
        }

    }
}
