// The start: dotnet run --project example -- [JPN|CN], then one command a line (see README).
using System;

localizeManager.LANGUAGE language = args.Length > 0 ? Enum.Parse<localizeManager.LANGUAGE>(args[0], true) : localizeManager.LANGUAGE.CN;
GameScene.Load(language);
string line;
while ((line = Console.ReadLine()) != null && GameScene.Command(line))
{
}
