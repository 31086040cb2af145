using System;
using System.Globalization;

// Plays a level the way Unity would load and run its scene: dotnet run --project example -- LEVEL [SECONDS]
int level = 0;
float seconds = 70f;
if (args.Length < 1 || args.Length > 2 || !int.TryParse(args[0], out level) || level < 0 || level > 13
    || (args.Length == 2 && !float.TryParse(args[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)))
{
    Console.Error.WriteLine("usage: dotnet run --project example -- LEVEL(0-13) [SECONDS, default 70]");
    return 2;
}

LevelScene.build(level);
UnityEngine.Engine.Run(seconds);
Console.WriteLine("life " + PowerManager.getInstance().lifeTxt.text + ", power " + PowerManager.getInstance().powerTxt.text);
return 0;
