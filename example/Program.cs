// The web page's part: the plug-in starts the application and shows what it draws.
new SilverlightApplication1.App().Run(System.Console.Out);
