namespace ZalleVio
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        private readonly Setting setting = new Setting();
        private readonly MessageWindow Message = new MessageWindow();
        private readonly Common common = new Common();
        private readonly System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
        private readonly System.Collections.Generic.List<string> ConfigFiles = new System.Collections.Generic.List<string>();
        private readonly string AgentLog = "";
        private readonly string MbamLog = "";
        private readonly string MbaeLog = "";
        private string previousFilter = "";
        private bool RunLogThread = false;
        private bool RunStatusThread = false;
        private bool RunScanThread = false;
        private bool RunFrstThread = false;
        private bool RunCheckVersionThread = false;
        private readonly System.Data.DataTable DetectionTable = GetTableDetection();
        private readonly System.Data.DataTable ScanTable = GetTableScan();
        private readonly System.Windows.Forms.BindingSource SBindDetection = new System.Windows.Forms.BindingSource();
        private readonly System.Windows.Forms.BindingSource SBindScan = new System.Windows.Forms.BindingSource();
        private readonly System.Collections.Generic.List<string> ProtectionEngineDirectories = new System.Collections.Generic.List<string>();
        private readonly System.Collections.Generic.List<string> ProtectionEngines = new System.Collections.Generic.List<string>();
        private readonly System.Collections.Generic.List<string> MonitoringServices = new System.Collections.Generic.List<string>();
        private readonly string ScanResultsDirectory = string.Empty;
        private readonly System.Collections.Generic.Dictionary<string, string> CloudServicesIcmp = new System.Collections.Generic.Dictionary<string, string>();
        private readonly System.Collections.Generic.Dictionary<string, string> CloudServicesHttp = new System.Collections.Generic.Dictionary<string, string>();
        private bool Scanning = false;
        private bool EmailFrst = false;
        private bool TicketFrst = false;
        private string TicketId = "";
        private readonly string programDataPath = "";
        private readonly string EACmd = "";
        private readonly string EATray = "";
        private readonly string Log4Net = "";
        private string FrstExe = "";
        private string MbstcmdExe = "";
        private string MsiInstaller = "";
        private readonly string EaSettings = string.Empty;
        private readonly string EaPolicies = string.Empty;
        private readonly string EaExclusions = string.Empty;
        private readonly string SparkWorkingDir = string.Empty;
        private string SocketConnection = string.Empty;
        private bool toggleRun = false;
        private string PolicyInUse = string.Empty;
        private string EmailTo = string.Empty;
        private string EmailCc = string.Empty;
        private readonly System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
        private readonly System.Diagnostics.Stopwatch stopwatchNet = new System.Diagnostics.Stopwatch();
        private readonly System.Reflection.Assembly assemblyInfo = System.Reflection.Assembly.GetExecutingAssembly();
        private readonly string emailFile = "";
        private readonly string itemDetection = "Detected Threats";
        private readonly string itemScan = "Scan History";
        private string DurationSortOrder = "None";
        private readonly string EmailLogo = "iVBORw0KGgoAAAANSUhEUgAAAKwAAAAcCAYAAAD8+1StAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAJcEhZcwAADsMAAA7DAcdvqGQAABOQSURBVHhe7VsNnFTVdR+Miuy89wbwqzS01NSYiPlogsrHzntvZxcMP2ubNpaaNGlCqyXVtNXEX7EYFCVqGmMaa9Qq0agx8QNEg1GrJQJFPnbmvjczwC7gQoIsH4H6AQELguD0/z/3vtn52p3dlRBT9vx+9zcz555777nn/u+559z3JvbbQ4VBscnPDR7WGPy+5YVnx6bMfZ+pOCbJ9tT3LVe9Ybnh7YZ1bJKVzPowxJdjsVnHGVavKZFcPcx2g3+2vewHDeuI0MkTltmWpx6wkmqT5Qa7UTKJ5EvDTPUxSbafX+s0dxRg63sM69gjxw8nw3u9AWMUANrrDLtXRFABrI84qfUF2w/zRxK0DX76dyw/t9FuaivYTWsKGGetM27FcFN9TJLtqrVOah0AGxxVwA5282fQodlu5qphE4OEYR99SiTDMbYX7rT9Vdy1LO/AKDfIUVyHBKxe8JiAyQsAqraC5WVXWsmlpxqRd0Xx5pWnw0gbuJGkeEH7AGB/M4B1vOy1zsRXsA6rtifc1jMM++jSsIkLE5YfLi8CTgpA6+fqgvZUv82y3fDx8rYatPCE9xqxd0UDgK2m3xxgg2ud5pcxrto2NBWOMuyjSxj8artpdRfYouL3DNrTJ+Xjth/MFXDWautl98c9lTLi1TSrcFxsSqFu8vSeAWxR3/qnTn9o9JS2E5FDnDqkecX7G1w1Yvj5rY6pqqIuwGb/w7AiGiR6/poIucQ1AlhXbWUCbNh1CPbqc5KMHKoWNpgoIW5db4BQXQS02XccLzML4sWF0p5VVXvW0iJ14TzTJBab3DGYmwPgu59e2fKDBTDAT+GJ59pe5nuOm/48eKcY6SL1CNjRbSc6yeAKKxneiqTstrif+azwSwhHVzPr7KT6Jj6/bXmZz5iqImHhL2Sd3Rh8y2pU1/BGQvjJ8AuI1+ZAx0eh+1No+4ztpudD/zkIe65I+Cv/QDooo8Ig8h1XXQBdr7RTmQ+RO8zN/B76ugl9TRUxQ0wgxWm4wUKULbDrm5jvLnyuRpnT4GU+YUSLBL4GrKvuPQn9Wn72srgb3o1+nqBNkZg+gnWdxnBN5FvSJ6PPmZab+Q5s9BHppBuyk/mzML+bYa9buB5si3FuJAbwuVScmxu8ibHuxO8bbLf1JqzfbDuZPst0EYtdFDRYbngx6u+C7Hzo9Axs8VjcDW5K1JgP6RR37QiM+VXo+JDlpjU2vMw8K5l5EGPdYjepsXTxf6m9YdgFtMoioA0B2uB6dixg9ZSJWXtux6zenqAXbOS4FUOcVNsa2aFsKwWTx6dDLy3yaoPjhpdQPqIeAYuda6faFjrNGwtO8wbUr142yl98ktSRUG/5+QWsc5raISOZ9arY6LknGgkhjP28yKR43OXbYmOebjD8x6VNUVetr5wq1MVVrzpuZgY3jnQEGjIh/F0sUpvYAPKw2ywY/krYbBvnbrm5HxvR2NDx4SjULSv27+dKCvIJyQeC13GSXWSaCGHctSLvBltFh1RbwWnpgP7rTEHyi/o4NteZcBQx2B6Ja0di4uYC7NHjVRjW+oZEyy8w/prN1pjFp8Rb1n3UwW9tQ+jpKdSF+L1e7Gnsdtjx85PZnqECZF7kHKQ+1Q5dsMbUC22Aib2ov1oGM2SnVn0I/PXsnzZyUmsLWFf55O/ExE72cQcmHtwrxqoEW1URUB8G6m/VYIWxegKrFNRjUeH9phm9aOhFNpWRBeFG4CcWvonJHuSl39z+hB9MMU3qhgRxV90tc2BfntpOj2OqYkP81pEwxGsyFnXipvDCvfB+5xuRWIyhjRuu0wBBP64qAiru5Wbb9GRFfY3OomfJ96SabZrEeFTCrlt0Aos5uWo/9D4Uycb9cKkRJTjm2lxQsRf7k01wAO0PddlkDZPYl2kH00wDVvSlTPYQ5hSg3MnTAd7pOnxf2VUf/i3bIE+5jYBB23X0gNJRJQHYkF+mgZV5iCxuQHy/w0qmv4t1yOg+g334/kPwbocH/B7q/41yPF0w9jNiMzd8C5vtQchdivqLER7+E8aGh+ZaZQ9io/6JjAnCHOawDWTfgswcOIGv4PtlsMNVcdiWuiSS2b9gTJLTC10KtO4KjRcZoVZ9deHOx9Hw70avGCbnx5vCS3jfazflx2JCru2np1q+ehr9H5Z2WFTLy+ei46weYJ2kulzPAfqhOO6KIhidptznNVhZZ3Sid8TRY0Ri8cbcOdqLwSMAPI6nvm6qsMjBh7EJvhhPhi3wcuNsNzsBizQFxr4PC7NP+uXYbnZ3vDF9DtvI0e8FnV121XoVAYRQinINXv4T6OPN4kaAp+QiccyEqz6JBZ6D9u9IW26KklACsggJ2mnbAPJJbjpTJTTcXzUSc3qZXg22/BF5cV81GcdzMJ5Mt4hgBQ1NZT+O+R6gnaFbVegEvJTEsG1VMSxzFoxxmHN1kplrDbtIEoIC9LJx/GC+5hYGQafAbKYnNa8bQuNd2qBdICszchW/u9KNvPbeT9RNVBBgwxM+ZzwC28AjBeNYVQ+wdio7ATyAHe3Eq2XEo5AQcz5gdDBtIcMNkVTPRw9HYOALBVwC7AB16aJ374kwzjcESDLPPD3nP5JfBVgcnzKmq3JxN3MJvRjl4OW/3KUTvKifnUF+kRBmwCbao/F49LLfNTUGsEy61N2GVUUYe54B16KYXzherh/9sF14vrrZiJURAPl1nUSHm+Pj86cZdpGQL/R4SwCQT9fAC3Y4E9QfGnYZwWldT6eBuW1K+Lmhktu4AUJFhBi+Kjq3moTJHBKjlhUBzAF8vq13ZGV9RdEeAvL0BhV14i0BjjHBCWbIbgkTmKEBwPFDLGBOgFMPsMyoi8e+BtAd5DNhAL/DtCGgkdTgyAGQKB8ZHPyv8SRge3is3fASHyW/Hlleq9sFWCxAUt1KfjlgMQ8kUQDnzMqLdvCuk/gO7SUG9UOJAUuJR6GMIZtOPWrYJYDt/loLdY8awL7E/EF4CJ+01w1DAkUEI0JcD0AvYhvHCx8w3DKqd62Fud4u/buqY4TJAyoJjmgq1wQye/lQSPOyoczHDet6WGR7AtCuAkMzbkBs+A8A7MGip6hVZOAQGW16KjLgJ6vCBQLWDRZUXGsM4pUNlWXcI0nKechEJROMPCxKMvPXFK4H2NMnvRDHpjAxGxbXVT8jP+7ncASiH+rvqp0Nfu6P2FbGkE2m+4d+GhTs21WbeF1HfimNHNc5JD4pf1qpvjwyo/nq41lJMlMGWOgEuZUjLtpWtXhYnBsluRA7wcMi1pP4F9k2Cy/moY+2qWwMhZNKE/h9AezSCLCO23qBtiHCGYRkImgIep6NMGIfbRNHMm7YZVQPsBhLbwjY0W7Jn9XwqbUjhjTn3h8VuXVoUldrWwdv6biX7bLzmdug3Vv0sgjZxpo1Lj+ZoeD6MkDKd9XZhXz1VYD2bVngSKYoKxPfw5sGyuoYKdxf6pUlhjUej9QgMVJwD8oqTO5VAO0NXYLXoSzasl0E2PALbFMPsCS0fzDK3DknLhDm8c3IOwGUz4qcG/xQ83jsBffptiqMwI4Q4gXyIhoOI0PPm+FxVkJ+R4W+yHajefYEWAXAVic56LcLsCjok4nM3tICGX0CHiHA8p4X4yC2FXDMFEFDcT+4iqEHHM/W+PjlVeEAqTeANSEYE/Q9KL8qL8FutMUpx3XM7uedM9vFGwU7O+UmBwVgfhv6bRBnghCPeusBvPARM4AuenF/IJWGMNB0ZO6IKUtAK14L2baXK+7E0Yi5oPBqAyoU49388G9Yj9/jocgvBSxSqByOQlPK2vUVsFE4wWPdC37FWwD0sUTzBDTTKYfd+znNQ1iAhZOkildD1BM6wMvIsU4SsHpKySLSRvJZoq+ASNvjSABWbxqMU1YwBoskKTkmKeJx+gtYEvS8X+JML1hSGhYg/PgvuYbC5jesKuoTYF0A1s3srlF2sUB2a+QYSQzFaEP03Y7PA+xHxkJ+ANl1tpceH0t4mWliKAGJNjy9qumjSA0Mxv2szlhlIbJ7Ku9LSQDOo8WFpJwX7Dxpos4mLS/7giw6wQIAIuS4C8fyt7CgvCq7hYbVbfoD2Oyn0V4nXiyN6l7osls2GSYfXb4jTjwTG+1VMw6y/OA+9I2wCHJiaPVF6RDEi3NuKq1v8BpiVL4xdmukLz4fM3N894CVeaE/hGIybkWRByMlV31o22/AYt5/auy4D55rtPCS+bOwgd+gzvFk9cOXiHoXEsB7e+qVuJ//yNBU+6iEmz+jVpEnZTWegDERa2jkSZy5Ev38DPoelqs/P/uivuSl1zOGN16meG9aSjgur2c8ZXm5PU6NJ0okGtDsMO2RvIwYlE9+AIodBDMWdlfp1VNE6H+WBnslYFfXBaztrfwgQLVXAMqx9fWNyGPS4an+YsuIYpxgYXFTReELPTPiJ7kiIvGBgxsoLSeg/5LwSwiGbYrm2h/AQn6mnDRsT6+drE66uqPeAVY9ZsD136P8TcWHKfGx4gA2a93Dr5GH35fqzaO20d4iWIPqAtZTd0oMi9OrdMx+06zCcZjjTwxu3hQevtymwWUM74XXSEUVzTrOcdP/goTsc4ZRRQjWn5BFFq+d3cYjl3wmPOh3N42E8TpKd7yQv/h4eJIXawHWGdc2HLq1a8ByY6ltvBmQdoaYKLFfA2jTB4GAY8XNfMeICQGIM2w/Aqwp0i7sPNkkAbzVwDi/0IYK9g6ZkD5X+CUEIH5b69tfwIYl11o8ecof2fZE9QHLC3z1PMGFcZ6lfU2FEI7kh3Rd8Jz+rRbwt+Oph0WgG+oCbLC1NmDD2Qw3ANjOnoDfF8KYxpEFBWGcxMzUCzfKIrLCVYiV+v6Cx8kT1tkwwM/1zs29bbvpolciwDDgNpNV73MamajplzQkc+TRF12SVwCWBJ0WFT03vaivbrSSraMtf/mH9ZVZYRBknoompouAlve5ZY81eSkPWSQzUq8L9EKIoowISJ7YLJb+ADwswPVYdO0x5D2KYCqBHHn0/gAW4cm50ME8OJCTIIgnw49VXQFOaTux8ujsAmzte1jHy5wHfXaZ5KrqbhPe/LMyL4Q6iB0nWX7Yyblic1eFeaUE+Rkm/t1Z656Vtwva+SnEsOHFhv2uCGPeoR1d5n8NC0xe0Xi5/XLkM14znrEvRAW1x0CCVvGsmATD/UDHhJIYIW4MlqDNT8HHZqH3NMdzTcAigxXAGpAhnsYCH0DbLdD9bC2DbJ6xTgRC8cZBp3NBW1n4wCs1tNE3A5EsFgv9ld09Wr66XMbU/RyCDgq2WYBx8oiDD+u56vb9AazeZMF8/WgW8xLQIu52gyWw3xP4nIc+nwZvOYprGglpwMpcl/Ex9lA39Bx/9bkJL5fC3KZDzw5jr5pvzDHZwRjbZS18nkxi+63RNVN3VLQJ9LWSmWuZEzBZGn5+h7xZxocNjheukysqL9tJXeCMxlrNraO5GZEMX4Dk6Wro9zDyDJMvwDkgPJJHsE3ZTze4Kz5JZxRPrvyY5ab5eBaJOuzrZ1doeUN8ixzH+CGzQ+YYdq/I8hefYnl5hYn8EsfKXxl2Gck9nJtplQmjyGU5jS7HYf4dTAIbhl5e12NRuuJGHvl8U0rqtNfTIMvvamhs/ThFKC/vKbA/yiHjtXz9WLKSoOedNo+2aCx5wWXVlaZaaMSYoMGJ7mghE+kb3RBgMfYJaPHdadnAsQSwQ8cvHwXeFnmensLx6K9K17rbJTH5gN4vRWPQYRTHwVzoRRMTX8HnmstNEyHIrZWbA7aRjRedFllpq5/lB/th0/KnZyVke/kfFd+TQD8AWPHBRHdEIGGsHToJ4prBacij3K5TDDpciLEhg7WgHE/O6P0I2EvmNXFTwfFXybsK8jZYqn2D07IRfcIOctJmDoo87cJ+vOx+x2+tDkUdX/09FmKPHJF+Wh419oaQpV+Kidw9OJn5gGHVpPik5ac5bjiTngE7dDs2xv/gezuU+1eM+xl6MF3UgmICZIiv4SFbno7JLwV4t0PudXi6IGHG5KmAuh+jzEef8E7BAsdP10xk5CkV4216MsjCQD+p+drb5I7B6PfvIPc8ymYszmsoG9H3Qxjnj/H9YeMF/xNzkBiUCaHth3ehPIk2T6HMLn2bq5KYFWNjfIWy6Gc99NmJvl/F9058b0P4syjhpf/ciAvJyyEevBRDJbnyUTvwG/ZQ2+AwWnE035MQz9p9aCehgKsCATs3ih92eztQShjrQsz7BY7FNUBZQy9qqoWGpXLnoO/bIPsS5tAJGdgt2Aq5EHaax9cMHS97nggj5EFfX4L8/ZBdArmfo/41fAc2FLChHq8M68rIagySHMjycwc5aGVGXpMkC+/9i8PMIHk5zaNp2Bg+sowMyz6i0g0hlmRbBvX6z4h9/8Nkn2lacAJjberLFzi69KPedfTtNc19H8HLeXEcXpbL49weHmufOfm5wdIGjiBqUzv8qE1Y38vMTcUWhjKGXZ+mFU7gX6Bk/eSRc+2NMXLc40OsMdpu1I2vpva0XnwVkiEcrzJZdN+9WV9MmjsOE1oIxC+2/PR1cnE7QP+faBAc01P6tqDrlcrfbuJbVDhq+Sa/JcfSUfBmA3RUKNGy+gMMIxzG437wZ4Y9QAP03iSA9QqGA0i2Nh6pO9MBGqBfD/mLj3fc3LP6TlV933AHaIDem2T+xiPvWjQ0BZ8y7Pc4xWL/B5JB9soGFFa6AAAAAElFTkSuQmCC";
        private int errorCount = 0;
        private bool confirmContinue = false;
        private bool opCancelled = false;
        private string EmailAddress = string.Empty;
        private string Password = string.Empty;
        private bool OkReboot = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MainWindow()
        {
            InitializeComponent();
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            typeof(QWhale.Editor.SyntaxEdit).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, syntaxEditLog, new object[] { true });
            typeof(QWhale.Editor.SyntaxEdit).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.SetProperty, null, syntaxEditCommandLog, new object[] { true });
            Globals.Analytics = new GoogleAnalyticsHelper("UA-000000000-0", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            programDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
            string configDirectory = programDataPath + "\\Draberia\\MBAMService\\Config\\";
            ConfigFiles.Add(configDirectory + "MwacControllerConfig.json");
            ConfigFiles.Add(configDirectory + "RtpConfig.json");
            ConfigFiles.Add(configDirectory + "AeConfig.json");
            ConfigFiles.Add(configDirectory + "ArwControllerConfig.json");
            AgentLog = programDataPath + "\\Draberia Endpoint Agent\\Logs\\EndpointAgent.txt";
            MbamLog = programDataPath + "\\Draberia\\MBAMService\\Logs\\MBAMSERVICE.LOG";
            MbaeLog = programDataPath + "\\Draberia\\MBAMService\\Logs\\mbae-default.log";
            ScanResultsDirectory = programDataPath + "\\Draberia\\MBAMService\\ScanResults";
            string serviceDirectory = programDataPath + "\\Draberia\\MBAMService\\";
            ProtectionEngineDirectories.Add(serviceDirectory + "AeDetections");
            ProtectionEngineDirectories.Add(serviceDirectory + "ArwDetections");
            ProtectionEngineDirectories.Add(serviceDirectory + "MwacDetections");
            ProtectionEngineDirectories.Add(serviceDirectory + "RtpDetections");
            ProtectionEngineDirectories.Add(serviceDirectory + "ScanResults");
            ProtectionEngines.Add("MBAMWebProtection");
            ProtectionEngines.Add("ESProtectionDriver");
            ProtectionEngines.Add("MBAMProtection");
            ProtectionEngines.Add("MBAMFarflt");
            ProtectionEngines.Add("FlightRecorder");
            MonitoringServices.Add("MBEndpointAgent");
            MonitoringServices.Add("MBAMService");
            SBindDetection.DataSource = DetectionTable;
            SBindScan.DataSource = ScanTable;
            DataGridViewDetections.AutoGenerateColumns = false;
            DataGridViewScans.AutoGenerateColumns = false;
            string programFiles = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles);
            EACmd = System.IO.Path.GetFullPath(programFiles + "\\Draberia Endpoint Agent\\UserAgent\\EACmd.exe");
            EATray = programFiles + "\\Draberia Endpoint Agent\\UserAgent\\Endpoint Agent Tray.exe";
            Log4Net = programFiles + "\\Draberia Endpoint Agent\\log4net.config";
            CloudServicesIcmp.Add("cloud.vendor.example", "Cloud console");
            CloudServicesIcmp.Add("sirius.vendor-sys.example", "Endpoint agent communications");
            CloudServicesIcmp.Add("ark.vendor-sys.example", "Download server");
            CloudServicesIcmp.Add("agent-installers.vendor-storage.example", "Component downloads");
            CloudServicesIcmp.Add("socket.cloud.vendor.example", "Real-time connection notifications");
            CloudServicesIcmp.Add("keystone.vendor-sys.example", "Licensing server");
            CloudServicesHttp.Add("cloud.vendor.example", "Cloud console");
            CloudServicesHttp.Add("sirius.vendor-sys.example", "Endpoint agent communications");
            CloudServicesHttp.Add("ark.vendor-sys.example", "Download server");
            CloudServicesHttp.Add("agent-installers.vendor-storage.example", "Component downloads");
            CloudServicesHttp.Add("socket.cloud.vendor.example", "Real-time connection notifications");
            CloudServicesHttp.Add("keystone.vendor-sys.example", "Licensing server");
            DataGridViewTestConnections.Rows.Add(new object[] { null, "1", "cloud.vendor.example", "443", "Cloud console" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "2", "sirius.vendor-sys.example", "443", "Endpoint agent communications" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "3", "ark.vendor-sys.example", "443", "Download server" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "4", "agent-installers.vendor-storage.example", "443", "Component downloads" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "5", "socket.cloud.vendor.example", "443", "Real-time connection notifications" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "6", "keystone.vendor-sys.example", "443", "Licensing server" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "7", "keystone-cdn.vendor-sys.example", "443", "Licensing server" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "8", "telemetry.vendor.example", "443", "Threat and Malware events/statistics upload" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "9", "data-cdn.vendor-updates.example", "443", "Malicious IP and malware detection rules" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "10", "data-cdn-static.vendor-updates.example", "443", "Malicious IP and malware detection rules" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "11", "cdn.vendor-sys.example", "443", "Anti-malware rules updates and component updates" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "12", "agent-installers.vendor-storage.example", "443", "Endpoint Protection installer download" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "13", "downloads.vendor.example", "443", "Software downloads" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "14", "meps.vendor-sys.example", "443", "Draberia Ransomware Extinction Prevention System (MEPS)" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "15", "hubble.vendor-research.example", "443", "Whitelists for anti-ransomware & anomaly detections, blacklists for anomaly detections" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "16", "blitz.vendor-research.example", "443", "Upload files for research and analysis" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "17", "detect-remediate.cloud.vendor.example", "443", "EDR events upload" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "18", "storage.gra.cloud.ovh.net", "443", "EDR upload suspicious files for analysis in DeepViz" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "19", "links.vendor.example", "443", "Access to documentation" });
            DataGridViewTestConnections.Rows.Add(new object[] { null, "20", "download.toolslib.net", "443", "Download AdwCleaner tool" });
            ComboBoxFilters.Items.Add("All");
            ComboBoxFilters.Items.Add("AdvancedSoftwareManager");
            ComboBoxFilters.Items.Add("AgentInfoCollector");
            ComboBoxFilters.Items.Add("ArwExclusionManager");
            ComboBoxFilters.Items.Add("AssetMgmtPlugin");
            ComboBoxFilters.Items.Add("BoomerangHandler");
            ComboBoxFilters.Items.Add("CachedExclusionsStorageManager");
            ComboBoxFilters.Items.Add("CommandContextStore");
            ComboBoxFilters.Items.Add("ComRegister");
            ComboBoxFilters.Items.Add("ContextMenuManager");
            ComboBoxFilters.Items.Add("EAEngine");
            ComboBoxFilters.Items.Add("EAPolicy");
            ComboBoxFilters.Items.Add("EASchedulerFactory");
            ComboBoxFilters.Items.Add("EAService");
            ComboBoxFilters.Items.Add("EAWebClient");
            ComboBoxFilters.Items.Add("EAWebClientStore");
            ComboBoxFilters.Items.Add("EDRCachedExclusionStorage");
            ComboBoxFilters.Items.Add("EDRLearning");
            ComboBoxFilters.Items.Add("EDRPlugin");
            ComboBoxFilters.Items.Add("EDRStateTracker");
            ComboBoxFilters.Items.Add("EngineController");
            ComboBoxFilters.Items.Add("ExclusionEncryptor");
            ComboBoxFilters.Items.Add("ExclusionsProcessor");
            ComboBoxFilters.Items.Add("ExclusionStore");
            ComboBoxFilters.Items.Add("ExclusionValidator");
            ComboBoxFilters.Items.Add("ExtraPropSetHandler");
            ComboBoxFilters.Items.Add("FRCoreLibrary");
            ComboBoxFilters.Items.Add("FRCoreManager");
            ComboBoxFilters.Items.Add("HostExclusions");
            ComboBoxFilters.Items.Add("IOSocketWrapper");
            ComboBoxFilters.Items.Add("KillSwitchItem");
            ComboBoxFilters.Items.Add("KillSwitchManager");
            ComboBoxFilters.Items.Add("LicensePipe");
            ComboBoxFilters.Items.Add("ListQuarantineCommand");
            ComboBoxFilters.Items.Add("Log4netConfiguration");
            ComboBoxFilters.Items.Add("LogUpdater");
            ComboBoxFilters.Items.Add("MachineImpl");
            ComboBoxFilters.Items.Add("MB3Service");
            ComboBoxFilters.Items.Add("MBAMPlugin");
            ComboBoxFilters.Items.Add("MBCloudEA.Program");
            ComboBoxFilters.Items.Add("MEDRLibrary");
            ComboBoxFilters.Items.Add("MEDRManager");
            ComboBoxFilters.Items.Add("ModulesMngr");
            ComboBoxFilters.Items.Add("MwacExclusionManager");
            ComboBoxFilters.Items.Add("NebulaCommunicator");
            ComboBoxFilters.Items.Add("NebulaRegistrationDataFactory");
            ComboBoxFilters.Items.Add("PluginCleanup");
            ComboBoxFilters.Items.Add("PluginFactory");
            ComboBoxFilters.Items.Add("PolicyHandlerWeb");
            ComboBoxFilters.Items.Add("PostAgentInfoManager");
            ComboBoxFilters.Items.Add("ProtectionUpdateCommand");
            ComboBoxFilters.Items.Add("Quartz.Core.QuartzScheduler");
            ComboBoxFilters.Items.Add("Quartz.Core.QuartzSchedulerThread");
            ComboBoxFilters.Items.Add("Quartz.Core.SchedulerSignalerImpl");
            ComboBoxFilters.Items.Add("Quartz.Impl.AdoJobStore.JobStoreTX");
            ComboBoxFilters.Items.Add("Quartz.Impl.AdoJobStore.UpdateLockRowSemaphore");
            ComboBoxFilters.Items.Add("Quartz.Impl.StdSchedulerFactory");
            ComboBoxFilters.Items.Add("Quartz.Simpl.RAMJobStore");
            ComboBoxFilters.Items.Add("Quartz.Simpl.SimpleThreadPool");
            ComboBoxFilters.Items.Add("Quartz.Util.DBConnectionManager");
            ComboBoxFilters.Items.Add("RegSCHANNEL");
            ComboBoxFilters.Items.Add("RemoteOesis");
            ComboBoxFilters.Items.Add("RestartSupervisor");
            ComboBoxFilters.Items.Add("RtpExclusionManager");
            ComboBoxFilters.Items.Add("SafeAppConfig");
            ComboBoxFilters.Items.Add("SafeSettings");
            ComboBoxFilters.Items.Add("ScanCmd");
            ComboBoxFilters.Items.Add("ScanExclusionManager");
            ComboBoxFilters.Items.Add("ScheduledEngineRefreshPolicyJob");
            ComboBoxFilters.Items.Add("SchedulerHost");
            ComboBoxFilters.Items.Add("SCM");
            ComboBoxFilters.Items.Add("ServiceWatcher");
            ComboBoxFilters.Items.Add("SettingsStore");
            ComboBoxFilters.Items.Add("ShellExtensionModule");
            ComboBoxFilters.Items.Add("SIEMPlugin");
            ComboBoxFilters.Items.Add("SiriusWrapper");
            ComboBoxFilters.Items.Add("SoftwareUpdateControl");
            ComboBoxFilters.Items.Add("SQLInteropBM");
            ComboBoxFilters.Items.Add("SqliteAssemblyUpdater");
            ComboBoxFilters.Items.Add("TelemetryDetailsHandler");
            ComboBoxFilters.Items.Add("TrayModule");
            ComboBoxFilters.Items.Add("TrayService");
            ComboBoxFilters.Items.Add("UserAgentModule");
            ComboBoxFilters.Items.Add("WCFHosting");
            ComboBoxFilters.Items.Add("WindowSession");
            DropdownCommand.Items.Add(new ComboboxItem { Text = "--loglevel=debug       Turn on debug logging", Value = "--loglevel=debug" });
            DropdownCommand.Items.Add(new ComboboxItem { Text = "--loglevel=info         Turn off debug logging", Value = "--loglevel=info" });
            DropdownCommand.Items.Add(new ComboboxItem { Text = "--diag                 Collect diagnostic log", Value = "-d" });
            DropdownCommand.Items.Add(new ComboboxItem { Text = "--help                 Show this message and exit", Value = "--help" });
            DropdownCommand.Items.Add(new ComboboxItem { Text = "--testconnections      Tests connection to Draberia servers", Value = "--testconnections" });
            DropdownCommand.Items.Add(new ComboboxItem { Text = "--versions             Collect and display versions", Value = "--versions" });
            DropdownDetectionOrScan.Items.Add(itemDetection);
            DropdownDetectionOrScan.Items.Add(itemScan);
            string codeBase = assemblyInfo.CodeBase;
            codeBase = codeBase.Substring(0, codeBase.LastIndexOf('/'));
            emailFile = codeBase + "/email.html";
            ProgressBarTestConnections.ProgressColor = Globals.Green;
            SparkWorkingDir = System.IO.Path.GetFullPath(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "\\ZalleVio\\");
            System.IO.Directory.CreateDirectory(SparkWorkingDir);
            DataGridViewScans.Columns["ThreatsFound"].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            DataGridViewScans.Columns["Duration"].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.panelSidebar = new System.Windows.Forms.Panel();
            this.ThinButtonSearch = new Bunifu.Framework.UI.BunifuThinButton2();
            this.ThinButtonSaveAs = new Bunifu.Framework.UI.BunifuThinButton2();
            this.ThinButtonEmail = new Bunifu.Framework.UI.BunifuThinButton2();
            this.Indicator = new System.Windows.Forms.PictureBox();
            this.FlatButtonHelpRed = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonHelp = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonCommand = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonVersions = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonInstall = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonDiagnostics = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonLog = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonTestConnections = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonSettings = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonDetections = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonScan = new Bunifu.Framework.UI.BunifuFlatButton();
            this.FlatButtonProtectionStatus = new Bunifu.Framework.UI.BunifuFlatButton();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ImageButtonMenu = new Bunifu.Framework.UI.BunifuImageButton();
            this.PictureBoxLogo = new Bunifu.UI.WinForms.BunifuPictureBox();
            this.BunifuToggleSwitchAdminMode = new Bunifu.UI.WinForms.BunifuToggleSwitch();
            this.label50 = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.tabPagesMain = new Bunifu.UI.WinForms.BunifuPages();
            this.tabPageProtectionStatus = new System.Windows.Forms.TabPage();
            this.tabPageScan = new System.Windows.Forms.TabPage();
            this.tabPageDetections = new System.Windows.Forms.TabPage();
            this.tabPagePolicy = new System.Windows.Forms.TabPage();
            this.tabPageConnectionTests = new System.Windows.Forms.TabPage();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.tabPageDiagnostics = new System.Windows.Forms.TabPage();
            this.tabPageInstall = new System.Windows.Forms.TabPage();
            this.tabPageVersions = new System.Windows.Forms.TabPage();
            this.tabPageHelp = new System.Windows.Forms.TabPage();
            this.tabPageCommand = new System.Windows.Forms.TabPage();
            this.labelProtectionStatus = new System.Windows.Forms.Label();
            this.PictureBoxWebProtection = new System.Windows.Forms.PictureBox();
            this.labelWebProtection = new System.Windows.Forms.Label();
            this.PictureBoxExploitProtection = new System.Windows.Forms.PictureBox();
            this.labelExploitProtection = new System.Windows.Forms.Label();
            this.PictureBoxRealtimeProtection = new System.Windows.Forms.PictureBox();
            this.labelRealtimeProtection = new System.Windows.Forms.Label();
            this.PictureBoxBehaviorProtection = new System.Windows.Forms.PictureBox();
            this.labelBehaviorProtection = new System.Windows.Forms.Label();
            this.PictureBoxSuspiciousActivity = new System.Windows.Forms.PictureBox();
            this.labelSuspiciousActivity = new System.Windows.Forms.Label();
            this.richTextBoxSA = new System.Windows.Forms.RichTextBox();
            this.bunifuSeparator1 = new Bunifu.Framework.UI.BunifuSeparator();
            this.pictureBoxConnectionState = new System.Windows.Forms.PictureBox();
            this.labelEndpointManagementService = new System.Windows.Forms.Label();
            this.labelProtectionEngineService = new System.Windows.Forms.Label();
            this.PictureBoxEndpointManagementService = new System.Windows.Forms.PictureBox();
            this.PictureBoxProtectionEngineService = new System.Windows.Forms.PictureBox();
            this.SwitchEndpointManagementService = new Bunifu.ToggleSwitch.BunifuToggleSwitch();
            this.SwitchProtectionEngineService = new Bunifu.ToggleSwitch.BunifuToggleSwitch();
            this.LabelStatusEA = new System.Windows.Forms.Label();
            this.LabelStatusMBAM = new System.Windows.Forms.Label();
            this.bunifuSeparator2 = new Bunifu.Framework.UI.BunifuSeparator();
            this.label5 = new System.Windows.Forms.Label();
            this.TextBoxPolicy = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TextBoxReboot = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.TextBoxLastCleanScan = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.TextBoxVerProtectionUpdateDate2 = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.bunifuSeparator3 = new Bunifu.Framework.UI.BunifuSeparator();
            this.label3 = new System.Windows.Forms.Label();
            this.bunifuTextBoxStopWatch = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ThinButtonThreatScan = new Bunifu.Framework.UI.BunifuThinButton2();
            this.PictureBoxLock = new System.Windows.Forms.PictureBox();
            this.bunifuSeparator4 = new Bunifu.Framework.UI.BunifuSeparator();
            this.label7 = new System.Windows.Forms.Label();
            this.ThinButtonScanFull = new Bunifu.Framework.UI.BunifuThinButton2();
            this.bunifuSeparator5 = new Bunifu.Framework.UI.BunifuSeparator();
            this.label8 = new System.Windows.Forms.Label();
            this.TextBoxFolder = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.ThinButtonSelect = new Bunifu.Framework.UI.BunifuThinButton2();
            this.ThinButtonScan = new Bunifu.Framework.UI.BunifuThinButton2();
            this.label1 = new System.Windows.Forms.Label();
            this.labelScan1 = new System.Windows.Forms.Label();
            this.labelScan2 = new System.Windows.Forms.Label();
            this.labelScanInProgress = new System.Windows.Forms.Label();
            this.DropdownDetectionOrScan = new Bunifu.UI.WinForms.BunifuDropdown();
            this.ThinButtonRefreshDetection = new Bunifu.Framework.UI.BunifuThinButton2();
            this.TextBoxDetectionCount = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.DataGridViewDetections = new Bunifu.UI.WinForms.BunifuDataGridView();
            this.DataGridViewScans = new Bunifu.UI.WinForms.BunifuDataGridView();
            this.ComboBoxSettings2 = new Bunifu.UI.WinForms.BunifuDropdown();
            this.CheckBoxWordWrap2 = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.syntaxEditSettings = new QWhale.Editor.SyntaxEdit(this.components);
            this.ThinButtonTestConnections = new Bunifu.Framework.UI.BunifuThinButton2();
            this.ProgressBarTestConnections = new Bunifu.Framework.UI.BunifuProgressBar();
            this.labelPercent = new System.Windows.Forms.Label();
            this.DataGridViewTestConnections = new Bunifu.UI.WinForms.BunifuDataGridView();
            this.label47 = new System.Windows.Forms.Label();
            this.ComboBoxLogFile = new Bunifu.UI.WinForms.BunifuDropdown();
            this.ThinButtonRefresh = new Bunifu.Framework.UI.BunifuThinButton2();
            this.ThinButtonLocate = new Bunifu.Framework.UI.BunifuThinButton2();
            this.CheckBoxFormatJson = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.labelFormatJson = new System.Windows.Forms.Label();
            this.CheckBoxWordWrap = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.labelWordWrap = new System.Windows.Forms.Label();
            this.labelFilter = new System.Windows.Forms.Label();
            this.ComboBoxFilters = new Bunifu.UI.WinForms.BunifuDropdown();
            this.CheckBoxDebug2 = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.labelDebug2 = new System.Windows.Forms.Label();
            this.CheckBoxError = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.labelShowError = new System.Windows.Forms.Label();
            this.CheckBoxFollowTail = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.labelFollowTail = new System.Windows.Forms.Label();
            this.syntaxEditLog = new QWhale.Editor.SyntaxEdit(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ThinButtonCollect = new Bunifu.Framework.UI.BunifuThinButton2();
            this.label12 = new System.Windows.Forms.Label();
            this.ThinButtonCollectAndEmail = new Bunifu.Framework.UI.BunifuThinButton2();
            this.label13 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.ThinButtonFrst = new Bunifu.Framework.UI.BunifuThinButton2();
            this.label19 = new System.Windows.Forms.Label();
            this.ThinButtonFrstEmail = new Bunifu.Framework.UI.BunifuThinButton2();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.CheckBoxDebug = new Bunifu.UI.WinForms.BunifuCheckBox();
            this.labelDebug = new System.Windows.Forms.Label();
            this.TextBoxDebuggingSince = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.ThinButtonInstall = new Bunifu.Framework.UI.BunifuThinButton2();
            this.bunifuSeparator6 = new Bunifu.Framework.UI.BunifuSeparator();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.ThinButtonStandardUninstall = new Bunifu.Framework.UI.BunifuThinButton2();
            this.PictureBoxUninstallMsi = new System.Windows.Forms.PictureBox();
            this.label28 = new System.Windows.Forms.Label();
            this.ThinButtonUninstall = new Bunifu.Framework.UI.BunifuThinButton2();
            this.PictureBoxUninstallCleanup = new System.Windows.Forms.PictureBox();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.TextBoxVerEndpointName = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.TextBoxVerEngineVersion = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.TextBoxVerTrayVersion = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.TextBoxVerPluginVersionAM = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.bunifuSeparator7 = new Bunifu.Framework.UI.BunifuSeparator();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.TextBoxVerPluginVersionEP = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.TextBoxVerCU = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.TextBoxVerProtectionUpdate = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.TextBoxVerProtectionUpdateDate = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.TextBoxVerSdkVersion = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.bunifuSeparator8 = new Bunifu.Framework.UI.BunifuSeparator();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.TextBoxVerPluginVersionEdr = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.TextBoxVerFrcoreVersion = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.TextBoxVerMedrNetVersion = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.ThinButtonRefreshVersions = new Bunifu.Framework.UI.BunifuThinButton2();
            this.label51 = new System.Windows.Forms.Label();
            this.TextBoxCurrentSparkVersion = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.TextBoxLatestSparkVersion = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.BunifuThinButtonUpgrade = new Bunifu.Framework.UI.BunifuThinButton2();
            this.bunifuSeparator9 = new Bunifu.Framework.UI.BunifuSeparator();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.TextBoxAllowThreatScan = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.TextBoxProtectionService = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.TextBoxMonitoring = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.TextBoxUninstallPassword = new Bunifu.UI.WinForms.BunifuTextbox.BunifuTextBox();
            this.bunifuSeparator10 = new Bunifu.Framework.UI.BunifuSeparator();
            this.label53 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.DropdownCommand = new Bunifu.UI.WinForms.BunifuDropdown();
            this.ThinButtonRun = new Bunifu.Framework.UI.BunifuThinButton2();
            this.syntaxEditCommandLog = new QWhale.Editor.SyntaxEdit(this.components);
            this.Spinner = new System.Windows.Forms.DataGridViewImageColumn();
            this.Seq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Service = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConnectionTestStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProtectionEngine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Timestamp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThreatName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActionTaken = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActionResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ObjectType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MD5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScanTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.End = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Initiated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThreatsFound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ScanType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PUP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rootkit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Memory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timerDebugging = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.transitionSidebar = new BunifuAnimatorNS.BunifuTransition();
            this.transitionLogo = new Bunifu.UI.WinForms.BunifuTransition();
            this.bunifuFormDock1 = new Bunifu.UI.WinForms.BunifuFormDock();
            this.bunifuDragControl1 = new Bunifu.Framework.UI.BunifuDragControl();
            this.panelContainer.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelSidebar.SuspendLayout();
            this.panelLogo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPagesMain.SuspendLayout();
            this.tabPageProtectionStatus.SuspendLayout();
            this.tabPageScan.SuspendLayout();
            this.tabPageDetections.SuspendLayout();
            this.tabPagePolicy.SuspendLayout();
            this.tabPageConnectionTests.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tabPageDiagnostics.SuspendLayout();
            this.tabPageInstall.SuspendLayout();
            this.tabPageVersions.SuspendLayout();
            this.tabPageHelp.SuspendLayout();
            this.tabPageCommand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewDetections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewTestConnections)).BeginInit();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.tabPagesMain);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(200, 50);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(900, 650);
            this.panelContainer.TabIndex = 0;
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.ThinButtonSearch);
            this.panelHeader.Controls.Add(this.ThinButtonSaveAs);
            this.panelHeader.Controls.Add(this.ThinButtonEmail);
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(200, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(900, 50);
            this.panelHeader.TabIndex = 1;
            this.panelHeader.DoubleClick += new System.EventHandler(this.PanelHeader_DoubleClick);
            // 
            // panelSidebar
            // 
            this.panelSidebar.Controls.Add(this.Indicator);
            this.panelSidebar.Controls.Add(this.FlatButtonHelpRed);
            this.panelSidebar.Controls.Add(this.FlatButtonHelp);
            this.panelSidebar.Controls.Add(this.FlatButtonCommand);
            this.panelSidebar.Controls.Add(this.FlatButtonVersions);
            this.panelSidebar.Controls.Add(this.FlatButtonInstall);
            this.panelSidebar.Controls.Add(this.FlatButtonDiagnostics);
            this.panelSidebar.Controls.Add(this.FlatButtonLog);
            this.panelSidebar.Controls.Add(this.FlatButtonTestConnections);
            this.panelSidebar.Controls.Add(this.FlatButtonSettings);
            this.panelSidebar.Controls.Add(this.FlatButtonDetections);
            this.panelSidebar.Controls.Add(this.FlatButtonScan);
            this.panelSidebar.Controls.Add(this.FlatButtonProtectionStatus);
            this.panelSidebar.Controls.Add(this.panelLogo);
            this.panelSidebar.Controls.Add(this.panel1);
            this.panelSidebar.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.panelSidebar.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelSidebar.Location = new System.Drawing.Point(0, 0);
            this.panelSidebar.Name = "panelSidebar";
            this.panelSidebar.Size = new System.Drawing.Size(200, 700);
            this.panelSidebar.TabIndex = 2;
            // 
            // ThinButtonSearch
            // 
            this.ThinButtonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ThinButtonSearch.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonSearch.ButtonText = "Search";
            this.ThinButtonSearch.ForeColor = System.Drawing.Color.White;
            this.ThinButtonSearch.Location = new System.Drawing.Point(520, 7);
            this.ThinButtonSearch.Name = "ThinButtonSearch";
            this.ThinButtonSearch.Size = new System.Drawing.Size(110, 36);
            this.ThinButtonSearch.TabIndex = 0;
            this.ThinButtonSearch.Click += new System.EventHandler(this.ThinButtonSearch_Click);
            // 
            // ThinButtonSaveAs
            // 
            this.ThinButtonSaveAs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ThinButtonSaveAs.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonSaveAs.ButtonText = "Save As";
            this.ThinButtonSaveAs.ForeColor = System.Drawing.Color.White;
            this.ThinButtonSaveAs.Location = new System.Drawing.Point(640, 7);
            this.ThinButtonSaveAs.Name = "ThinButtonSaveAs";
            this.ThinButtonSaveAs.Size = new System.Drawing.Size(110, 36);
            this.ThinButtonSaveAs.TabIndex = 1;
            this.ThinButtonSaveAs.Click += new System.EventHandler(this.ThinButtonSaveAs_Click);
            // 
            // ThinButtonEmail
            // 
            this.ThinButtonEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ThinButtonEmail.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonEmail.ButtonText = "Email";
            this.ThinButtonEmail.ForeColor = System.Drawing.Color.White;
            this.ThinButtonEmail.Location = new System.Drawing.Point(760, 7);
            this.ThinButtonEmail.Name = "ThinButtonEmail";
            this.ThinButtonEmail.Size = new System.Drawing.Size(110, 36);
            this.ThinButtonEmail.TabIndex = 2;
            this.ThinButtonEmail.Click += new System.EventHandler(this.ThinButtonEmail_Click);
            // 
            // Indicator
            // 
            this.Indicator.BackColor = System.Drawing.Color.DodgerBlue;
            this.Indicator.Location = new System.Drawing.Point(0, 60);
            this.Indicator.Name = "Indicator";
            this.Indicator.Size = new System.Drawing.Size(5, 45);
            this.Indicator.TabStop = false;
            this.Indicator.TabIndex = 0;
            // 
            // FlatButtonHelpRed
            // 
            this.FlatButtonHelpRed.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonHelpRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonHelpRed.ForeColor = System.Drawing.Color.White;
            this.FlatButtonHelpRed.Name = "FlatButtonHelpRed";
            this.FlatButtonHelpRed.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonHelpRed.Text = "Help";
            this.FlatButtonHelpRed.Visible = false;
            this.FlatButtonHelpRed.TabIndex = 1;
            // 
            // FlatButtonHelp
            // 
            this.FlatButtonHelp.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonHelp.ForeColor = System.Drawing.Color.White;
            this.FlatButtonHelp.Name = "FlatButtonHelp";
            this.FlatButtonHelp.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonHelp.Text = "Help";
            this.FlatButtonHelp.TabIndex = 2;
            this.FlatButtonHelp.Click += new System.EventHandler(this.FlatButtonHelp_Click);
            // 
            // FlatButtonCommand
            // 
            this.FlatButtonCommand.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonCommand.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonCommand.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonCommand.ForeColor = System.Drawing.Color.White;
            this.FlatButtonCommand.Name = "FlatButtonCommand";
            this.FlatButtonCommand.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonCommand.Text = "Command";
            this.FlatButtonCommand.TabIndex = 3;
            this.FlatButtonCommand.Click += new System.EventHandler(this.FlatButtonCommand_Click);
            // 
            // FlatButtonVersions
            // 
            this.FlatButtonVersions.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonVersions.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonVersions.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonVersions.ForeColor = System.Drawing.Color.White;
            this.FlatButtonVersions.Name = "FlatButtonVersions";
            this.FlatButtonVersions.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonVersions.Text = "Versions";
            this.FlatButtonVersions.TabIndex = 4;
            this.FlatButtonVersions.Click += new System.EventHandler(this.FlatButtonVersions_Click);
            // 
            // FlatButtonInstall
            // 
            this.FlatButtonInstall.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonInstall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonInstall.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonInstall.ForeColor = System.Drawing.Color.White;
            this.FlatButtonInstall.Name = "FlatButtonInstall";
            this.FlatButtonInstall.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonInstall.Text = "Install / Uninstall";
            this.FlatButtonInstall.TabIndex = 5;
            this.FlatButtonInstall.Click += new System.EventHandler(this.FlatButtonInstall_Click);
            // 
            // FlatButtonDiagnostics
            // 
            this.FlatButtonDiagnostics.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonDiagnostics.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonDiagnostics.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonDiagnostics.ForeColor = System.Drawing.Color.White;
            this.FlatButtonDiagnostics.Name = "FlatButtonDiagnostics";
            this.FlatButtonDiagnostics.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonDiagnostics.Text = "Diagnostics";
            this.FlatButtonDiagnostics.TabIndex = 6;
            this.FlatButtonDiagnostics.Click += new System.EventHandler(this.FlatButtonDiagnostics_Click);
            // 
            // FlatButtonLog
            // 
            this.FlatButtonLog.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonLog.ForeColor = System.Drawing.Color.White;
            this.FlatButtonLog.Name = "FlatButtonLog";
            this.FlatButtonLog.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonLog.Text = "Agent Log";
            this.FlatButtonLog.TabIndex = 7;
            this.FlatButtonLog.Click += new System.EventHandler(this.FlatButtonLog_Click);
            // 
            // FlatButtonTestConnections
            // 
            this.FlatButtonTestConnections.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonTestConnections.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonTestConnections.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonTestConnections.ForeColor = System.Drawing.Color.White;
            this.FlatButtonTestConnections.Name = "FlatButtonTestConnections";
            this.FlatButtonTestConnections.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonTestConnections.Text = "Test Connections";
            this.FlatButtonTestConnections.TabIndex = 8;
            this.FlatButtonTestConnections.Click += new System.EventHandler(this.FlatButtonTestConnections_Click);
            // 
            // FlatButtonSettings
            // 
            this.FlatButtonSettings.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonSettings.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonSettings.ForeColor = System.Drawing.Color.White;
            this.FlatButtonSettings.Name = "FlatButtonSettings";
            this.FlatButtonSettings.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonSettings.Text = "Settings / Policies";
            this.FlatButtonSettings.TabIndex = 9;
            this.FlatButtonSettings.Click += new System.EventHandler(this.FlatButtonSettings_Click);
            // 
            // FlatButtonDetections
            // 
            this.FlatButtonDetections.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonDetections.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonDetections.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonDetections.ForeColor = System.Drawing.Color.White;
            this.FlatButtonDetections.Name = "FlatButtonDetections";
            this.FlatButtonDetections.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonDetections.Text = "Detections";
            this.FlatButtonDetections.TabIndex = 10;
            this.FlatButtonDetections.Click += new System.EventHandler(this.FlatButtonDetections_Click);
            // 
            // FlatButtonScan
            // 
            this.FlatButtonScan.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonScan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonScan.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonScan.ForeColor = System.Drawing.Color.White;
            this.FlatButtonScan.Name = "FlatButtonScan";
            this.FlatButtonScan.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonScan.Text = "Scan Actions";
            this.FlatButtonScan.TabIndex = 11;
            this.FlatButtonScan.Click += new System.EventHandler(this.FlatButtonScan_Click);
            // 
            // FlatButtonProtectionStatus
            // 
            this.FlatButtonProtectionStatus.BackColor = System.Drawing.Color.FromArgb(40, 42, 54);
            this.FlatButtonProtectionStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FlatButtonProtectionStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.FlatButtonProtectionStatus.ForeColor = System.Drawing.Color.White;
            this.FlatButtonProtectionStatus.Name = "FlatButtonProtectionStatus";
            this.FlatButtonProtectionStatus.Size = new System.Drawing.Size(200, 45);
            this.FlatButtonProtectionStatus.Text = "Protection Status";
            this.FlatButtonProtectionStatus.TabIndex = 12;
            this.FlatButtonProtectionStatus.Click += new System.EventHandler(this.FlatButtonProtectionStatus_Click);
            // 
            // panelLogo
            // 
            this.panelLogo.Controls.Add(this.ImageButtonMenu);
            this.panelLogo.Controls.Add(this.PictureBoxLogo);
            this.panelLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLogo.Location = new System.Drawing.Point(0, 0);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(200, 60);
            this.panelLogo.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BunifuToggleSwitchAdminMode);
            this.panel1.Controls.Add(this.label50);
            this.panel1.Controls.Add(this.labelVersion);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 610);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 90);
            this.panel1.TabIndex = 14;
            // 
            // ImageButtonMenu
            // 
            this.ImageButtonMenu.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ImageButtonMenu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ImageButtonMenu.Location = new System.Drawing.Point(6, 13);
            this.ImageButtonMenu.Name = "ImageButtonMenu";
            this.ImageButtonMenu.Size = new System.Drawing.Size(34, 34);
            this.ImageButtonMenu.TabIndex = 0;
            this.toolTip1.SetToolTip(this.ImageButtonMenu, "Fold or unfold the menu");
            this.ImageButtonMenu.Click += new System.EventHandler(this.ImageButtonMenu_Click);
            // 
            // PictureBoxLogo
            // 
            this.PictureBoxLogo.Location = new System.Drawing.Point(50, 10);
            this.PictureBoxLogo.Name = "PictureBoxLogo";
            this.PictureBoxLogo.Size = new System.Drawing.Size(140, 40);
            this.PictureBoxLogo.TabStop = false;
            this.PictureBoxLogo.TabIndex = 1;
            // 
            // BunifuToggleSwitchAdminMode
            // 
            this.BunifuToggleSwitchAdminMode.Checked = false;
            this.BunifuToggleSwitchAdminMode.Location = new System.Drawing.Point(10, 12);
            this.BunifuToggleSwitchAdminMode.Name = "BunifuToggleSwitchAdminMode";
            this.BunifuToggleSwitchAdminMode.Size = new System.Drawing.Size(40, 22);
            this.BunifuToggleSwitchAdminMode.TabIndex = 0;
            this.toolTip1.SetToolTip(this.BunifuToggleSwitchAdminMode, "Technician mode (Ctrl+Alt+T)");
            this.BunifuToggleSwitchAdminMode.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuToggleSwitch.CheckedChangedEventArgs>(this.BunifuToggleSwitchAdminMode_CheckedChanged);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.ForeColor = System.Drawing.Color.White;
            this.label50.Location = new System.Drawing.Point(56, 13);
            this.label50.Name = "label50";
            this.label50.Text = "Technician mode";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.ForeColor = System.Drawing.Color.Silver;
            this.labelVersion.Location = new System.Drawing.Point(10, 55);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Text = "Version";
            // 
            // tabPagesMain
            // 
            this.tabPagesMain.Controls.Add(this.tabPageProtectionStatus);
            this.tabPagesMain.Controls.Add(this.tabPageScan);
            this.tabPagesMain.Controls.Add(this.tabPageDetections);
            this.tabPagesMain.Controls.Add(this.tabPagePolicy);
            this.tabPagesMain.Controls.Add(this.tabPageConnectionTests);
            this.tabPagesMain.Controls.Add(this.tabPageLog);
            this.tabPagesMain.Controls.Add(this.tabPageDiagnostics);
            this.tabPagesMain.Controls.Add(this.tabPageInstall);
            this.tabPagesMain.Controls.Add(this.tabPageVersions);
            this.tabPagesMain.Controls.Add(this.tabPageHelp);
            this.tabPagesMain.Controls.Add(this.tabPageCommand);
            this.tabPagesMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPagesMain.Location = new System.Drawing.Point(0, 0);
            this.tabPagesMain.Name = "tabPagesMain";
            this.tabPagesMain.Size = new System.Drawing.Size(900, 650);
            this.tabPagesMain.TabIndex = 0;
            this.tabPagesMain.SelectedIndex = 0;
            // 
            // tabPageProtectionStatus
            // 
            this.tabPageProtectionStatus.Controls.Add(this.labelProtectionStatus);
            this.tabPageProtectionStatus.Controls.Add(this.PictureBoxWebProtection);
            this.tabPageProtectionStatus.Controls.Add(this.labelWebProtection);
            this.tabPageProtectionStatus.Controls.Add(this.PictureBoxExploitProtection);
            this.tabPageProtectionStatus.Controls.Add(this.labelExploitProtection);
            this.tabPageProtectionStatus.Controls.Add(this.PictureBoxRealtimeProtection);
            this.tabPageProtectionStatus.Controls.Add(this.labelRealtimeProtection);
            this.tabPageProtectionStatus.Controls.Add(this.PictureBoxBehaviorProtection);
            this.tabPageProtectionStatus.Controls.Add(this.labelBehaviorProtection);
            this.tabPageProtectionStatus.Controls.Add(this.PictureBoxSuspiciousActivity);
            this.tabPageProtectionStatus.Controls.Add(this.labelSuspiciousActivity);
            this.tabPageProtectionStatus.Controls.Add(this.richTextBoxSA);
            this.tabPageProtectionStatus.Controls.Add(this.bunifuSeparator1);
            this.tabPageProtectionStatus.Controls.Add(this.pictureBoxConnectionState);
            this.tabPageProtectionStatus.Controls.Add(this.labelEndpointManagementService);
            this.tabPageProtectionStatus.Controls.Add(this.labelProtectionEngineService);
            this.tabPageProtectionStatus.Controls.Add(this.PictureBoxEndpointManagementService);
            this.tabPageProtectionStatus.Controls.Add(this.PictureBoxProtectionEngineService);
            this.tabPageProtectionStatus.Controls.Add(this.SwitchEndpointManagementService);
            this.tabPageProtectionStatus.Controls.Add(this.SwitchProtectionEngineService);
            this.tabPageProtectionStatus.Controls.Add(this.LabelStatusEA);
            this.tabPageProtectionStatus.Controls.Add(this.LabelStatusMBAM);
            this.tabPageProtectionStatus.Controls.Add(this.bunifuSeparator2);
            this.tabPageProtectionStatus.Controls.Add(this.label5);
            this.tabPageProtectionStatus.Controls.Add(this.TextBoxPolicy);
            this.tabPageProtectionStatus.Controls.Add(this.label16);
            this.tabPageProtectionStatus.Controls.Add(this.TextBoxReboot);
            this.tabPageProtectionStatus.Controls.Add(this.label48);
            this.tabPageProtectionStatus.Controls.Add(this.TextBoxLastCleanScan);
            this.tabPageProtectionStatus.Controls.Add(this.label49);
            this.tabPageProtectionStatus.Controls.Add(this.TextBoxVerProtectionUpdateDate2);
            this.tabPageProtectionStatus.Controls.Add(this.bunifuSeparator3);
            this.tabPageProtectionStatus.Controls.Add(this.label3);
            this.tabPageProtectionStatus.Controls.Add(this.bunifuTextBoxStopWatch);
            this.tabPageProtectionStatus.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPageProtectionStatus.ForeColor = System.Drawing.Color.White;
            this.tabPageProtectionStatus.Location = new System.Drawing.Point(4, 26);
            this.tabPageProtectionStatus.Name = "tabPageProtectionStatus";
            this.tabPageProtectionStatus.Size = new System.Drawing.Size(892, 620);
            this.tabPageProtectionStatus.Text = "Protection Status";
            this.tabPageProtectionStatus.UseVisualStyleBackColor = false;
            this.tabPageProtectionStatus.TabIndex = 0;
            // 
            // tabPageScan
            // 
            this.tabPageScan.Controls.Add(this.label6);
            this.tabPageScan.Controls.Add(this.ThinButtonThreatScan);
            this.tabPageScan.Controls.Add(this.PictureBoxLock);
            this.tabPageScan.Controls.Add(this.bunifuSeparator4);
            this.tabPageScan.Controls.Add(this.label7);
            this.tabPageScan.Controls.Add(this.ThinButtonScanFull);
            this.tabPageScan.Controls.Add(this.bunifuSeparator5);
            this.tabPageScan.Controls.Add(this.label8);
            this.tabPageScan.Controls.Add(this.TextBoxFolder);
            this.tabPageScan.Controls.Add(this.ThinButtonSelect);
            this.tabPageScan.Controls.Add(this.ThinButtonScan);
            this.tabPageScan.Controls.Add(this.label1);
            this.tabPageScan.Controls.Add(this.labelScan1);
            this.tabPageScan.Controls.Add(this.labelScan2);
            this.tabPageScan.Controls.Add(this.labelScanInProgress);
            this.tabPageScan.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPageScan.ForeColor = System.Drawing.Color.White;
            this.tabPageScan.Location = new System.Drawing.Point(4, 26);
            this.tabPageScan.Name = "tabPageScan";
            this.tabPageScan.Size = new System.Drawing.Size(892, 620);
            this.tabPageScan.Text = "Scan Actions";
            this.tabPageScan.UseVisualStyleBackColor = false;
            this.tabPageScan.TabIndex = 1;
            // 
            // tabPageDetections
            // 
            this.tabPageDetections.Controls.Add(this.DropdownDetectionOrScan);
            this.tabPageDetections.Controls.Add(this.ThinButtonRefreshDetection);
            this.tabPageDetections.Controls.Add(this.TextBoxDetectionCount);
            this.tabPageDetections.Controls.Add(this.DataGridViewDetections);
            this.tabPageDetections.Controls.Add(this.DataGridViewScans);
            this.tabPageDetections.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPageDetections.ForeColor = System.Drawing.Color.White;
            this.tabPageDetections.Location = new System.Drawing.Point(4, 26);
            this.tabPageDetections.Name = "tabPageDetections";
            this.tabPageDetections.Size = new System.Drawing.Size(892, 620);
            this.tabPageDetections.Text = "Detections";
            this.tabPageDetections.UseVisualStyleBackColor = false;
            this.tabPageDetections.TabIndex = 2;
            // 
            // tabPagePolicy
            // 
            this.tabPagePolicy.Controls.Add(this.ComboBoxSettings2);
            this.tabPagePolicy.Controls.Add(this.CheckBoxWordWrap2);
            this.tabPagePolicy.Controls.Add(this.label4);
            this.tabPagePolicy.Controls.Add(this.syntaxEditSettings);
            this.tabPagePolicy.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPagePolicy.ForeColor = System.Drawing.Color.White;
            this.tabPagePolicy.Location = new System.Drawing.Point(4, 26);
            this.tabPagePolicy.Name = "tabPagePolicy";
            this.tabPagePolicy.Size = new System.Drawing.Size(892, 620);
            this.tabPagePolicy.Text = "Settings / Policies";
            this.tabPagePolicy.UseVisualStyleBackColor = false;
            this.tabPagePolicy.TabIndex = 3;
            // 
            // tabPageConnectionTests
            // 
            this.tabPageConnectionTests.Controls.Add(this.ThinButtonTestConnections);
            this.tabPageConnectionTests.Controls.Add(this.ProgressBarTestConnections);
            this.tabPageConnectionTests.Controls.Add(this.labelPercent);
            this.tabPageConnectionTests.Controls.Add(this.DataGridViewTestConnections);
            this.tabPageConnectionTests.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPageConnectionTests.ForeColor = System.Drawing.Color.White;
            this.tabPageConnectionTests.Location = new System.Drawing.Point(4, 26);
            this.tabPageConnectionTests.Name = "tabPageConnectionTests";
            this.tabPageConnectionTests.Size = new System.Drawing.Size(892, 620);
            this.tabPageConnectionTests.Text = "Test Connections";
            this.tabPageConnectionTests.UseVisualStyleBackColor = false;
            this.tabPageConnectionTests.TabIndex = 4;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.label47);
            this.tabPageLog.Controls.Add(this.ComboBoxLogFile);
            this.tabPageLog.Controls.Add(this.ThinButtonRefresh);
            this.tabPageLog.Controls.Add(this.ThinButtonLocate);
            this.tabPageLog.Controls.Add(this.CheckBoxFormatJson);
            this.tabPageLog.Controls.Add(this.labelFormatJson);
            this.tabPageLog.Controls.Add(this.CheckBoxWordWrap);
            this.tabPageLog.Controls.Add(this.labelWordWrap);
            this.tabPageLog.Controls.Add(this.labelFilter);
            this.tabPageLog.Controls.Add(this.ComboBoxFilters);
            this.tabPageLog.Controls.Add(this.CheckBoxDebug2);
            this.tabPageLog.Controls.Add(this.labelDebug2);
            this.tabPageLog.Controls.Add(this.CheckBoxError);
            this.tabPageLog.Controls.Add(this.labelShowError);
            this.tabPageLog.Controls.Add(this.CheckBoxFollowTail);
            this.tabPageLog.Controls.Add(this.labelFollowTail);
            this.tabPageLog.Controls.Add(this.syntaxEditLog);
            this.tabPageLog.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPageLog.ForeColor = System.Drawing.Color.White;
            this.tabPageLog.Location = new System.Drawing.Point(4, 26);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Size = new System.Drawing.Size(892, 620);
            this.tabPageLog.Text = "Agent Log";
            this.tabPageLog.UseVisualStyleBackColor = false;
            this.tabPageLog.TabIndex = 5;
            // 
            // tabPageDiagnostics
            // 
            this.tabPageDiagnostics.Controls.Add(this.label10);
            this.tabPageDiagnostics.Controls.Add(this.label11);
            this.tabPageDiagnostics.Controls.Add(this.ThinButtonCollect);
            this.tabPageDiagnostics.Controls.Add(this.label12);
            this.tabPageDiagnostics.Controls.Add(this.ThinButtonCollectAndEmail);
            this.tabPageDiagnostics.Controls.Add(this.label13);
            this.tabPageDiagnostics.Controls.Add(this.label17);
            this.tabPageDiagnostics.Controls.Add(this.label18);
            this.tabPageDiagnostics.Controls.Add(this.ThinButtonFrst);
            this.tabPageDiagnostics.Controls.Add(this.label19);
            this.tabPageDiagnostics.Controls.Add(this.ThinButtonFrstEmail);
            this.tabPageDiagnostics.Controls.Add(this.label20);
            this.tabPageDiagnostics.Controls.Add(this.label21);
            this.tabPageDiagnostics.Controls.Add(this.label22);
            this.tabPageDiagnostics.Controls.Add(this.CheckBoxDebug);
            this.tabPageDiagnostics.Controls.Add(this.labelDebug);
            this.tabPageDiagnostics.Controls.Add(this.TextBoxDebuggingSince);
            this.tabPageDiagnostics.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPageDiagnostics.ForeColor = System.Drawing.Color.White;
            this.tabPageDiagnostics.Location = new System.Drawing.Point(4, 26);
            this.tabPageDiagnostics.Name = "tabPageDiagnostics";
            this.tabPageDiagnostics.Size = new System.Drawing.Size(892, 620);
            this.tabPageDiagnostics.Text = "Diagnostics";
            this.tabPageDiagnostics.UseVisualStyleBackColor = false;
            this.tabPageDiagnostics.TabIndex = 6;
            // 
            // tabPageInstall
            // 
            this.tabPageInstall.Controls.Add(this.label24);
            this.tabPageInstall.Controls.Add(this.label25);
            this.tabPageInstall.Controls.Add(this.ThinButtonInstall);
            this.tabPageInstall.Controls.Add(this.bunifuSeparator6);
            this.tabPageInstall.Controls.Add(this.label26);
            this.tabPageInstall.Controls.Add(this.label27);
            this.tabPageInstall.Controls.Add(this.ThinButtonStandardUninstall);
            this.tabPageInstall.Controls.Add(this.PictureBoxUninstallMsi);
            this.tabPageInstall.Controls.Add(this.label28);
            this.tabPageInstall.Controls.Add(this.ThinButtonUninstall);
            this.tabPageInstall.Controls.Add(this.PictureBoxUninstallCleanup);
            this.tabPageInstall.Controls.Add(this.label29);
            this.tabPageInstall.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPageInstall.ForeColor = System.Drawing.Color.White;
            this.tabPageInstall.Location = new System.Drawing.Point(4, 26);
            this.tabPageInstall.Name = "tabPageInstall";
            this.tabPageInstall.Size = new System.Drawing.Size(892, 620);
            this.tabPageInstall.Text = "Install / Uninstall";
            this.tabPageInstall.UseVisualStyleBackColor = false;
            this.tabPageInstall.TabIndex = 7;
            // 
            // tabPageVersions
            // 
            this.tabPageVersions.Controls.Add(this.label30);
            this.tabPageVersions.Controls.Add(this.label33);
            this.tabPageVersions.Controls.Add(this.TextBoxVerEndpointName);
            this.tabPageVersions.Controls.Add(this.label34);
            this.tabPageVersions.Controls.Add(this.TextBoxVerEngineVersion);
            this.tabPageVersions.Controls.Add(this.label35);
            this.tabPageVersions.Controls.Add(this.TextBoxVerTrayVersion);
            this.tabPageVersions.Controls.Add(this.label36);
            this.tabPageVersions.Controls.Add(this.TextBoxVerPluginVersionAM);
            this.tabPageVersions.Controls.Add(this.bunifuSeparator7);
            this.tabPageVersions.Controls.Add(this.label37);
            this.tabPageVersions.Controls.Add(this.label38);
            this.tabPageVersions.Controls.Add(this.TextBoxVerPluginVersionEP);
            this.tabPageVersions.Controls.Add(this.label39);
            this.tabPageVersions.Controls.Add(this.TextBoxVerCU);
            this.tabPageVersions.Controls.Add(this.label40);
            this.tabPageVersions.Controls.Add(this.TextBoxVerProtectionUpdate);
            this.tabPageVersions.Controls.Add(this.label41);
            this.tabPageVersions.Controls.Add(this.TextBoxVerProtectionUpdateDate);
            this.tabPageVersions.Controls.Add(this.label42);
            this.tabPageVersions.Controls.Add(this.TextBoxVerSdkVersion);
            this.tabPageVersions.Controls.Add(this.bunifuSeparator8);
            this.tabPageVersions.Controls.Add(this.label43);
            this.tabPageVersions.Controls.Add(this.label44);
            this.tabPageVersions.Controls.Add(this.TextBoxVerPluginVersionEdr);
            this.tabPageVersions.Controls.Add(this.label45);
            this.tabPageVersions.Controls.Add(this.TextBoxVerFrcoreVersion);
            this.tabPageVersions.Controls.Add(this.label46);
            this.tabPageVersions.Controls.Add(this.TextBoxVerMedrNetVersion);
            this.tabPageVersions.Controls.Add(this.ThinButtonRefreshVersions);
            this.tabPageVersions.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPageVersions.ForeColor = System.Drawing.Color.White;
            this.tabPageVersions.Location = new System.Drawing.Point(4, 26);
            this.tabPageVersions.Name = "tabPageVersions";
            this.tabPageVersions.Size = new System.Drawing.Size(892, 620);
            this.tabPageVersions.Text = "Versions";
            this.tabPageVersions.UseVisualStyleBackColor = false;
            this.tabPageVersions.TabIndex = 8;
            // 
            // tabPageHelp
            // 
            this.tabPageHelp.Controls.Add(this.label51);
            this.tabPageHelp.Controls.Add(this.TextBoxCurrentSparkVersion);
            this.tabPageHelp.Controls.Add(this.label52);
            this.tabPageHelp.Controls.Add(this.TextBoxLatestSparkVersion);
            this.tabPageHelp.Controls.Add(this.BunifuThinButtonUpgrade);
            this.tabPageHelp.Controls.Add(this.bunifuSeparator9);
            this.tabPageHelp.Controls.Add(this.label54);
            this.tabPageHelp.Controls.Add(this.label55);
            this.tabPageHelp.Controls.Add(this.TextBoxAllowThreatScan);
            this.tabPageHelp.Controls.Add(this.label59);
            this.tabPageHelp.Controls.Add(this.TextBoxProtectionService);
            this.tabPageHelp.Controls.Add(this.label62);
            this.tabPageHelp.Controls.Add(this.TextBoxMonitoring);
            this.tabPageHelp.Controls.Add(this.label64);
            this.tabPageHelp.Controls.Add(this.TextBoxUninstallPassword);
            this.tabPageHelp.Controls.Add(this.bunifuSeparator10);
            this.tabPageHelp.Controls.Add(this.label53);
            this.tabPageHelp.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPageHelp.ForeColor = System.Drawing.Color.White;
            this.tabPageHelp.Location = new System.Drawing.Point(4, 26);
            this.tabPageHelp.Name = "tabPageHelp";
            this.tabPageHelp.Size = new System.Drawing.Size(892, 620);
            this.tabPageHelp.Text = "Help";
            this.tabPageHelp.UseVisualStyleBackColor = false;
            this.tabPageHelp.TabIndex = 9;
            // 
            // tabPageCommand
            // 
            this.tabPageCommand.Controls.Add(this.label56);
            this.tabPageCommand.Controls.Add(this.DropdownCommand);
            this.tabPageCommand.Controls.Add(this.ThinButtonRun);
            this.tabPageCommand.Controls.Add(this.syntaxEditCommandLog);
            this.tabPageCommand.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.tabPageCommand.ForeColor = System.Drawing.Color.White;
            this.tabPageCommand.Location = new System.Drawing.Point(4, 26);
            this.tabPageCommand.Name = "tabPageCommand";
            this.tabPageCommand.Size = new System.Drawing.Size(892, 620);
            this.tabPageCommand.Text = "Command";
            this.tabPageCommand.UseVisualStyleBackColor = false;
            this.tabPageCommand.TabIndex = 10;
            // 
            // labelProtectionStatus
            // 
            this.labelProtectionStatus.AutoSize = true;
            this.labelProtectionStatus.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProtectionStatus.Location = new System.Drawing.Point(30, 18);
            this.labelProtectionStatus.Name = "labelProtectionStatus";
            this.labelProtectionStatus.Text = "Protection Engines";
            // 
            // PictureBoxWebProtection
            // 
            this.PictureBoxWebProtection.Location = new System.Drawing.Point(30, 60);
            this.PictureBoxWebProtection.Name = "PictureBoxWebProtection";
            this.PictureBoxWebProtection.Size = new System.Drawing.Size(24, 24);
            this.PictureBoxWebProtection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxWebProtection.TabIndex = 0;
            // 
            // labelWebProtection
            // 
            this.labelWebProtection.AutoSize = true;
            this.labelWebProtection.Location = new System.Drawing.Point(70, 62);
            this.labelWebProtection.Name = "labelWebProtection";
            this.labelWebProtection.Text = "Web Protection";
            // 
            // PictureBoxExploitProtection
            // 
            this.PictureBoxExploitProtection.Location = new System.Drawing.Point(30, 98);
            this.PictureBoxExploitProtection.Name = "PictureBoxExploitProtection";
            this.PictureBoxExploitProtection.Size = new System.Drawing.Size(24, 24);
            this.PictureBoxExploitProtection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxExploitProtection.TabIndex = 1;
            // 
            // labelExploitProtection
            // 
            this.labelExploitProtection.AutoSize = true;
            this.labelExploitProtection.Location = new System.Drawing.Point(70, 100);
            this.labelExploitProtection.Name = "labelExploitProtection";
            this.labelExploitProtection.Text = "Exploit Protection";
            // 
            // PictureBoxRealtimeProtection
            // 
            this.PictureBoxRealtimeProtection.Location = new System.Drawing.Point(30, 136);
            this.PictureBoxRealtimeProtection.Name = "PictureBoxRealtimeProtection";
            this.PictureBoxRealtimeProtection.Size = new System.Drawing.Size(24, 24);
            this.PictureBoxRealtimeProtection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxRealtimeProtection.TabIndex = 2;
            // 
            // labelRealtimeProtection
            // 
            this.labelRealtimeProtection.AutoSize = true;
            this.labelRealtimeProtection.Location = new System.Drawing.Point(70, 138);
            this.labelRealtimeProtection.Name = "labelRealtimeProtection";
            this.labelRealtimeProtection.Text = "Realtime Protection";
            // 
            // PictureBoxBehaviorProtection
            // 
            this.PictureBoxBehaviorProtection.Location = new System.Drawing.Point(30, 174);
            this.PictureBoxBehaviorProtection.Name = "PictureBoxBehaviorProtection";
            this.PictureBoxBehaviorProtection.Size = new System.Drawing.Size(24, 24);
            this.PictureBoxBehaviorProtection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxBehaviorProtection.TabIndex = 3;
            // 
            // labelBehaviorProtection
            // 
            this.labelBehaviorProtection.AutoSize = true;
            this.labelBehaviorProtection.Location = new System.Drawing.Point(70, 176);
            this.labelBehaviorProtection.Name = "labelBehaviorProtection";
            this.labelBehaviorProtection.Text = "Behavior Protection";
            // 
            // PictureBoxSuspiciousActivity
            // 
            this.PictureBoxSuspiciousActivity.Location = new System.Drawing.Point(30, 212);
            this.PictureBoxSuspiciousActivity.Name = "PictureBoxSuspiciousActivity";
            this.PictureBoxSuspiciousActivity.Size = new System.Drawing.Size(24, 24);
            this.PictureBoxSuspiciousActivity.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxSuspiciousActivity.TabIndex = 4;
            // 
            // labelSuspiciousActivity
            // 
            this.labelSuspiciousActivity.AutoSize = true;
            this.labelSuspiciousActivity.Location = new System.Drawing.Point(70, 214);
            this.labelSuspiciousActivity.Name = "labelSuspiciousActivity";
            this.labelSuspiciousActivity.Text = "Suspicious Activity";
            // 
            // richTextBoxSA
            // 
            this.richTextBoxSA.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.richTextBoxSA.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBoxSA.ForeColor = System.Drawing.Color.White;
            this.richTextBoxSA.Location = new System.Drawing.Point(260, 214);
            this.richTextBoxSA.Name = "richTextBoxSA";
            this.richTextBoxSA.ReadOnly = true;
            this.richTextBoxSA.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBoxSA.Size = new System.Drawing.Size(560, 24);
            this.richTextBoxSA.Text = "";
            this.richTextBoxSA.TabIndex = 5;
            // 
            // bunifuSeparator1
            // 
            this.bunifuSeparator1.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator1.Location = new System.Drawing.Point(30, 255);
            this.bunifuSeparator1.Name = "bunifuSeparator1";
            this.bunifuSeparator1.Size = new System.Drawing.Size(820, 1);
            this.bunifuSeparator1.TabIndex = 6;
            // 
            // pictureBoxConnectionState
            // 
            this.pictureBoxConnectionState.Location = new System.Drawing.Point(33, 275);
            this.pictureBoxConnectionState.Name = "pictureBoxConnectionState";
            this.pictureBoxConnectionState.Size = new System.Drawing.Size(18, 18);
            this.pictureBoxConnectionState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxConnectionState.TabIndex = 7;
            this.pictureBoxConnectionState.MouseHover += new System.EventHandler(this.PictureBoxConnectionState_MouseHover);
            // 
            // labelEndpointManagementService
            // 
            this.labelEndpointManagementService.AutoSize = true;
            this.labelEndpointManagementService.Location = new System.Drawing.Point(70, 273);
            this.labelEndpointManagementService.Name = "labelEndpointManagementService";
            this.labelEndpointManagementService.Text = "Endpoint Management Service";
            // 
            // labelProtectionEngineService
            // 
            this.labelProtectionEngineService.AutoSize = true;
            this.labelProtectionEngineService.Location = new System.Drawing.Point(70, 311);
            this.labelProtectionEngineService.Name = "labelProtectionEngineService";
            this.labelProtectionEngineService.Text = "Protection Engine Service";
            // 
            // PictureBoxEndpointManagementService
            // 
            this.PictureBoxEndpointManagementService.Location = new System.Drawing.Point(300, 269);
            this.PictureBoxEndpointManagementService.Name = "PictureBoxEndpointManagementService";
            this.PictureBoxEndpointManagementService.Size = new System.Drawing.Size(50, 30);
            this.PictureBoxEndpointManagementService.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxEndpointManagementService.TabIndex = 8;
            // 
            // PictureBoxProtectionEngineService
            // 
            this.PictureBoxProtectionEngineService.Location = new System.Drawing.Point(300, 307);
            this.PictureBoxProtectionEngineService.Name = "PictureBoxProtectionEngineService";
            this.PictureBoxProtectionEngineService.Size = new System.Drawing.Size(50, 30);
            this.PictureBoxProtectionEngineService.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxProtectionEngineService.TabIndex = 9;
            // 
            // SwitchEndpointManagementService
            // 
            this.SwitchEndpointManagementService.Location = new System.Drawing.Point(300, 272);
            this.SwitchEndpointManagementService.Name = "SwitchEndpointManagementService";
            this.SwitchEndpointManagementService.Size = new System.Drawing.Size(50, 24);
            this.SwitchEndpointManagementService.TabIndex = 10;
            // 
            // SwitchProtectionEngineService
            // 
            this.SwitchProtectionEngineService.Location = new System.Drawing.Point(300, 310);
            this.SwitchProtectionEngineService.Name = "SwitchProtectionEngineService";
            this.SwitchProtectionEngineService.Size = new System.Drawing.Size(50, 24);
            this.SwitchProtectionEngineService.TabIndex = 11;
            // 
            // LabelStatusEA
            // 
            this.LabelStatusEA.AutoSize = true;
            this.LabelStatusEA.ForeColor = System.Drawing.Color.Orange;
            this.LabelStatusEA.Location = new System.Drawing.Point(365, 273);
            this.LabelStatusEA.Name = "LabelStatusEA";
            this.LabelStatusEA.Text = "";
            // 
            // LabelStatusMBAM
            // 
            this.LabelStatusMBAM.AutoSize = true;
            this.LabelStatusMBAM.ForeColor = System.Drawing.Color.Orange;
            this.LabelStatusMBAM.Location = new System.Drawing.Point(365, 311);
            this.LabelStatusMBAM.Name = "LabelStatusMBAM";
            this.LabelStatusMBAM.Text = "";
            // 
            // bunifuSeparator2
            // 
            this.bunifuSeparator2.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator2.Location = new System.Drawing.Point(30, 350);
            this.bunifuSeparator2.Name = "bunifuSeparator2";
            this.bunifuSeparator2.Size = new System.Drawing.Size(820, 1);
            this.bunifuSeparator2.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 371);
            this.label5.Name = "label5";
            this.label5.Text = "Policy";
            // 
            // TextBoxPolicy
            // 
            this.TextBoxPolicy.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxPolicy.ForeColor = System.Drawing.Color.White;
            this.TextBoxPolicy.Location = new System.Drawing.Point(250, 368);
            this.TextBoxPolicy.Name = "TextBoxPolicy";
            this.TextBoxPolicy.ReadOnly = true;
            this.TextBoxPolicy.Size = new System.Drawing.Size(400, 27);
            this.TextBoxPolicy.TabIndex = 13;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(30, 408);
            this.label16.Name = "label16";
            this.label16.Text = "Pending reboot";
            // 
            // TextBoxReboot
            // 
            this.TextBoxReboot.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxReboot.ForeColor = System.Drawing.Color.White;
            this.TextBoxReboot.Location = new System.Drawing.Point(250, 405);
            this.TextBoxReboot.Name = "TextBoxReboot";
            this.TextBoxReboot.ReadOnly = true;
            this.TextBoxReboot.Size = new System.Drawing.Size(570, 27);
            this.TextBoxReboot.TabIndex = 14;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(30, 445);
            this.label48.Name = "label48";
            this.label48.Text = "Last clean scan";
            // 
            // TextBoxLastCleanScan
            // 
            this.TextBoxLastCleanScan.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxLastCleanScan.ForeColor = System.Drawing.Color.White;
            this.TextBoxLastCleanScan.Location = new System.Drawing.Point(250, 442);
            this.TextBoxLastCleanScan.Name = "TextBoxLastCleanScan";
            this.TextBoxLastCleanScan.ReadOnly = true;
            this.TextBoxLastCleanScan.Size = new System.Drawing.Size(400, 27);
            this.TextBoxLastCleanScan.TabIndex = 15;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(30, 482);
            this.label49.Name = "label49";
            this.label49.Text = "Protection updates";
            // 
            // TextBoxVerProtectionUpdateDate2
            // 
            this.TextBoxVerProtectionUpdateDate2.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerProtectionUpdateDate2.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerProtectionUpdateDate2.Location = new System.Drawing.Point(250, 479);
            this.TextBoxVerProtectionUpdateDate2.Name = "TextBoxVerProtectionUpdateDate2";
            this.TextBoxVerProtectionUpdateDate2.ReadOnly = true;
            this.TextBoxVerProtectionUpdateDate2.Size = new System.Drawing.Size(400, 27);
            this.TextBoxVerProtectionUpdateDate2.TabIndex = 16;
            // 
            // bunifuSeparator3
            // 
            this.bunifuSeparator3.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator3.Location = new System.Drawing.Point(30, 520);
            this.bunifuSeparator3.Name = "bunifuSeparator3";
            this.bunifuSeparator3.Size = new System.Drawing.Size(820, 1);
            this.bunifuSeparator3.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 541);
            this.label3.Name = "label3";
            this.label3.Text = "Status refresh time (ms)";
            // 
            // bunifuTextBoxStopWatch
            // 
            this.bunifuTextBoxStopWatch.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.bunifuTextBoxStopWatch.ForeColor = System.Drawing.Color.White;
            this.bunifuTextBoxStopWatch.Location = new System.Drawing.Point(250, 538);
            this.bunifuTextBoxStopWatch.Name = "bunifuTextBoxStopWatch";
            this.bunifuTextBoxStopWatch.ReadOnly = true;
            this.bunifuTextBoxStopWatch.Size = new System.Drawing.Size(120, 27);
            this.bunifuTextBoxStopWatch.TabIndex = 18;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(30, 20);
            this.label6.Name = "label6";
            this.label6.Text = "Threat Scan: checks memory, startup items, the registry and the places threats usually hide.";
            // 
            // ThinButtonThreatScan
            // 
            this.ThinButtonThreatScan.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonThreatScan.ButtonText = "Threat Scan";
            this.ThinButtonThreatScan.ForeColor = System.Drawing.Color.White;
            this.ThinButtonThreatScan.Location = new System.Drawing.Point(30, 50);
            this.ThinButtonThreatScan.Name = "ThinButtonThreatScan";
            this.ThinButtonThreatScan.Size = new System.Drawing.Size(150, 36);
            this.ThinButtonThreatScan.TabIndex = 0;
            this.ThinButtonThreatScan.Click += new System.EventHandler(this.ThinButtonThreatScan_Click);
            // 
            // PictureBoxLock
            // 
            this.PictureBoxLock.Image = ((System.Drawing.Image)(this.resources.GetObject("PictureBoxWebProtection.ErrorImage")));
            this.PictureBoxLock.Location = new System.Drawing.Point(190, 56);
            this.PictureBoxLock.Name = "PictureBoxLock";
            this.PictureBoxLock.Size = new System.Drawing.Size(24, 24);
            this.PictureBoxLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxLock.Visible = false;
            this.PictureBoxLock.TabIndex = 1;
            this.toolTip1.SetToolTip(this.PictureBoxLock, "The policy does not let users start a threat scan");
            // 
            // bunifuSeparator4
            // 
            this.bunifuSeparator4.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator4.Location = new System.Drawing.Point(30, 105);
            this.bunifuSeparator4.Name = "bunifuSeparator4";
            this.bunifuSeparator4.Size = new System.Drawing.Size(820, 1);
            this.bunifuSeparator4.TabIndex = 2;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(30, 120);
            this.label7.Name = "label7";
            this.label7.Text = "Full Scan: checks every file on drive C:.";
            // 
            // ThinButtonScanFull
            // 
            this.ThinButtonScanFull.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonScanFull.ButtonText = "Full Scan";
            this.ThinButtonScanFull.ForeColor = System.Drawing.Color.White;
            this.ThinButtonScanFull.Location = new System.Drawing.Point(30, 150);
            this.ThinButtonScanFull.Name = "ThinButtonScanFull";
            this.ThinButtonScanFull.Size = new System.Drawing.Size(150, 36);
            this.ThinButtonScanFull.TabIndex = 3;
            this.ThinButtonScanFull.Click += new System.EventHandler(this.ThinButtonScanFull_Click);
            // 
            // bunifuSeparator5
            // 
            this.bunifuSeparator5.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator5.Location = new System.Drawing.Point(30, 205);
            this.bunifuSeparator5.Name = "bunifuSeparator5";
            this.bunifuSeparator5.Size = new System.Drawing.Size(820, 1);
            this.bunifuSeparator5.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(30, 220);
            this.label8.Name = "label8";
            this.label8.Text = "Custom Scan: checks one folder.";
            // 
            // TextBoxFolder
            // 
            this.TextBoxFolder.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxFolder.ForeColor = System.Drawing.Color.White;
            this.TextBoxFolder.Location = new System.Drawing.Point(30, 254);
            this.TextBoxFolder.Name = "TextBoxFolder";
            this.TextBoxFolder.PlaceholderText = "Select a folder to scan...";
            this.TextBoxFolder.ReadOnly = false;
            this.TextBoxFolder.Size = new System.Drawing.Size(500, 27);
            this.TextBoxFolder.TabIndex = 5;
            // 
            // ThinButtonSelect
            // 
            this.ThinButtonSelect.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonSelect.ButtonText = "Select Folder";
            this.ThinButtonSelect.ForeColor = System.Drawing.Color.White;
            this.ThinButtonSelect.Location = new System.Drawing.Point(545, 250);
            this.ThinButtonSelect.Name = "ThinButtonSelect";
            this.ThinButtonSelect.Size = new System.Drawing.Size(140, 36);
            this.ThinButtonSelect.TabIndex = 6;
            this.ThinButtonSelect.Click += new System.EventHandler(this.ThinButtonSelect_Click);
            // 
            // ThinButtonScan
            // 
            this.ThinButtonScan.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonScan.ButtonText = "Scan Folder";
            this.ThinButtonScan.ForeColor = System.Drawing.Color.White;
            this.ThinButtonScan.Location = new System.Drawing.Point(700, 250);
            this.ThinButtonScan.Name = "ThinButtonScan";
            this.ThinButtonScan.Size = new System.Drawing.Size(140, 36);
            this.ThinButtonScan.TabIndex = 7;
            this.ThinButtonScan.Click += new System.EventHandler(this.ThinButtonScan_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(30, 320);
            this.label1.Name = "label1";
            this.label1.Text = "Scan settings in the policy";
            // 
            // labelScan1
            // 
            this.labelScan1.AutoSize = true;
            this.labelScan1.Location = new System.Drawing.Point(30, 350);
            this.labelScan1.Name = "labelScan1";
            this.labelScan1.Text = "";
            // 
            // labelScan2
            // 
            this.labelScan2.AutoSize = true;
            this.labelScan2.Location = new System.Drawing.Point(30, 378);
            this.labelScan2.Name = "labelScan2";
            this.labelScan2.Text = "";
            // 
            // labelScanInProgress
            // 
            this.labelScanInProgress.AutoSize = true;
            this.labelScanInProgress.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScanInProgress.ForeColor = System.Drawing.Color.Orange;
            this.labelScanInProgress.Location = new System.Drawing.Point(30, 420);
            this.labelScanInProgress.Name = "labelScanInProgress";
            this.labelScanInProgress.Text = "Scan in progress...";
            this.labelScanInProgress.Visible = false;
            // 
            // DropdownDetectionOrScan
            // 
            this.DropdownDetectionOrScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DropdownDetectionOrScan.FormattingEnabled = true;
            this.DropdownDetectionOrScan.Location = new System.Drawing.Point(20, 14);
            this.DropdownDetectionOrScan.Name = "DropdownDetectionOrScan";
            this.DropdownDetectionOrScan.Size = new System.Drawing.Size(220, 30);
            this.DropdownDetectionOrScan.TabIndex = 0;
            // 
            // ThinButtonRefreshDetection
            // 
            this.ThinButtonRefreshDetection.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonRefreshDetection.ButtonText = "Refresh";
            this.ThinButtonRefreshDetection.ForeColor = System.Drawing.Color.White;
            this.ThinButtonRefreshDetection.Location = new System.Drawing.Point(255, 10);
            this.ThinButtonRefreshDetection.Name = "ThinButtonRefreshDetection";
            this.ThinButtonRefreshDetection.Size = new System.Drawing.Size(120, 36);
            this.ThinButtonRefreshDetection.TabIndex = 1;
            this.ThinButtonRefreshDetection.Click += new System.EventHandler(this.ThinButtonRefreshDetection_Click);
            // 
            // TextBoxDetectionCount
            // 
            this.TextBoxDetectionCount.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxDetectionCount.ForeColor = System.Drawing.Color.White;
            this.TextBoxDetectionCount.Location = new System.Drawing.Point(390, 15);
            this.TextBoxDetectionCount.Name = "TextBoxDetectionCount";
            this.TextBoxDetectionCount.ReadOnly = true;
            this.TextBoxDetectionCount.Size = new System.Drawing.Size(220, 27);
            this.TextBoxDetectionCount.TabIndex = 2;
            // 
            // DataGridViewDetections
            // 
            this.DataGridViewDetections.AllowUserToAddRows = false;
            this.DataGridViewDetections.AllowUserToDeleteRows = false;
            this.DataGridViewDetections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGridViewDetections.BackgroundColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.DataGridViewDetections.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewDetections.Location = new System.Drawing.Point(20, 60);
            this.DataGridViewDetections.Name = "DataGridViewDetections";
            this.DataGridViewDetections.ReadOnly = true;
            this.DataGridViewDetections.RowHeadersVisible = false;
            this.DataGridViewDetections.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewDetections.Size = new System.Drawing.Size(850, 540);
            this.DataGridViewDetections.TabIndex = 3;
            this.DataGridViewDetections.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.ProtectionEngine,
            this.Timestamp,
            this.ThreatName,
            this.ActionTaken,
            this.ActionResult,
            this.ObjectPath,
            this.ObjectType,
            this.MD5});
            // 
            // DataGridViewScans
            // 
            this.DataGridViewScans.AllowUserToAddRows = false;
            this.DataGridViewScans.AllowUserToDeleteRows = false;
            this.DataGridViewScans.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGridViewScans.BackgroundColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.DataGridViewScans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewScans.Location = new System.Drawing.Point(20, 60);
            this.DataGridViewScans.Name = "DataGridViewScans";
            this.DataGridViewScans.ReadOnly = true;
            this.DataGridViewScans.RowHeadersVisible = false;
            this.DataGridViewScans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewScans.Size = new System.Drawing.Size(850, 540);
            this.DataGridViewScans.Visible = false;
            this.DataGridViewScans.TabIndex = 4;
            this.DataGridViewScans.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ScanTime,
            this.Duration,
            this.Start,
            this.End,
            this.Initiated,
            this.Result,
            this.ThreatsFound,
            this.ScanType,
            this.PUP,
            this.PUM,
            this.Rootkit,
            this.Memory});
            this.DataGridViewScans.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewScans_ColumnHeaderMouseClick);
            // 
            // ComboBoxSettings2
            // 
            this.ComboBoxSettings2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxSettings2.FormattingEnabled = true;
            this.ComboBoxSettings2.Location = new System.Drawing.Point(20, 14);
            this.ComboBoxSettings2.Name = "ComboBoxSettings2";
            this.ComboBoxSettings2.Size = new System.Drawing.Size(200, 30);
            this.ComboBoxSettings2.TabIndex = 0;
            this.ComboBoxSettings2.Items.AddRange(new object[] {
            "Settings",
            "Policies",
            "Exclusions"});
            this.ComboBoxSettings2.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSettings2_SelectedIndexChanged);
            // 
            // CheckBoxWordWrap2
            // 
            this.CheckBoxWordWrap2.Checked = false;
            this.CheckBoxWordWrap2.Location = new System.Drawing.Point(245, 18);
            this.CheckBoxWordWrap2.Name = "CheckBoxWordWrap2";
            this.CheckBoxWordWrap2.Size = new System.Drawing.Size(22, 22);
            this.CheckBoxWordWrap2.TabIndex = 1;
            this.CheckBoxWordWrap2.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.CheckBoxWordWrap2_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(272, 18);
            this.label4.Name = "label4";
            this.label4.Text = "Word wrap";
            // 
            // syntaxEditSettings
            // 
            this.syntaxEditSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.syntaxEditSettings.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEditSettings.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syntaxEditSettings.Location = new System.Drawing.Point(20, 60);
            this.syntaxEditSettings.Name = "syntaxEditSettings";
            this.syntaxEditSettings.ReadOnly = true;
            this.syntaxEditSettings.Size = new System.Drawing.Size(850, 540);
            this.syntaxEditSettings.WordWrap = false;
            this.syntaxEditSettings.TabIndex = 2;
            // 
            // ThinButtonTestConnections
            // 
            this.ThinButtonTestConnections.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonTestConnections.ButtonText = "Test Connections";
            this.ThinButtonTestConnections.ForeColor = System.Drawing.Color.White;
            this.ThinButtonTestConnections.Location = new System.Drawing.Point(20, 10);
            this.ThinButtonTestConnections.Name = "ThinButtonTestConnections";
            this.ThinButtonTestConnections.Size = new System.Drawing.Size(170, 36);
            this.ThinButtonTestConnections.TabIndex = 0;
            this.ThinButtonTestConnections.Click += new System.EventHandler(this.ThinButtonTestConnections_Click);
            // 
            // ProgressBarTestConnections
            // 
            this.ProgressBarTestConnections.Location = new System.Drawing.Point(210, 20);
            this.ProgressBarTestConnections.Name = "ProgressBarTestConnections";
            this.ProgressBarTestConnections.Size = new System.Drawing.Size(560, 16);
            this.ProgressBarTestConnections.Value = 0;
            this.ProgressBarTestConnections.TabIndex = 1;
            // 
            // labelPercent
            // 
            this.labelPercent.AutoSize = true;
            this.labelPercent.Location = new System.Drawing.Point(785, 18);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Text = "0%";
            // 
            // DataGridViewTestConnections
            // 
            this.DataGridViewTestConnections.AllowUserToAddRows = false;
            this.DataGridViewTestConnections.AllowUserToDeleteRows = false;
            this.DataGridViewTestConnections.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGridViewTestConnections.BackgroundColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.DataGridViewTestConnections.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridViewTestConnections.Location = new System.Drawing.Point(20, 60);
            this.DataGridViewTestConnections.Name = "DataGridViewTestConnections";
            this.DataGridViewTestConnections.ReadOnly = true;
            this.DataGridViewTestConnections.RowHeadersVisible = false;
            this.DataGridViewTestConnections.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewTestConnections.Size = new System.Drawing.Size(850, 540);
            this.DataGridViewTestConnections.TabIndex = 2;
            this.DataGridViewTestConnections.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Spinner,
            this.Seq,
            this.Service,
            this.Port,
            this.Description,
            this.ConnectionTestStatus});
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(20, 18);
            this.label47.Name = "label47";
            this.label47.Text = "Log file";
            // 
            // ComboBoxLogFile
            // 
            this.ComboBoxLogFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxLogFile.FormattingEnabled = true;
            this.ComboBoxLogFile.Location = new System.Drawing.Point(90, 12);
            this.ComboBoxLogFile.Name = "ComboBoxLogFile";
            this.ComboBoxLogFile.Size = new System.Drawing.Size(220, 30);
            this.ComboBoxLogFile.TabIndex = 0;
            this.ComboBoxLogFile.Items.AddRange(new object[] {
            "EndpointAgent.txt",
            "MBAMSERVICE.LOG",
            "mbae-default.log"});
            // 
            // ThinButtonRefresh
            // 
            this.ThinButtonRefresh.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonRefresh.ButtonText = "Refresh";
            this.ThinButtonRefresh.ForeColor = System.Drawing.Color.White;
            this.ThinButtonRefresh.Location = new System.Drawing.Point(325, 9);
            this.ThinButtonRefresh.Name = "ThinButtonRefresh";
            this.ThinButtonRefresh.Size = new System.Drawing.Size(110, 36);
            this.ThinButtonRefresh.TabIndex = 1;
            this.ThinButtonRefresh.Click += new System.EventHandler(this.ThinButtonRefresh_Click_1);
            // 
            // ThinButtonLocate
            // 
            this.ThinButtonLocate.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonLocate.ButtonText = "Locate";
            this.ThinButtonLocate.ForeColor = System.Drawing.Color.White;
            this.ThinButtonLocate.Location = new System.Drawing.Point(445, 9);
            this.ThinButtonLocate.Name = "ThinButtonLocate";
            this.ThinButtonLocate.Size = new System.Drawing.Size(110, 36);
            this.ThinButtonLocate.TabIndex = 2;
            this.ThinButtonLocate.Click += new System.EventHandler(this.ThinButtonLocate_Click);
            // 
            // CheckBoxFormatJson
            // 
            this.CheckBoxFormatJson.Checked = false;
            this.CheckBoxFormatJson.Location = new System.Drawing.Point(580, 16);
            this.CheckBoxFormatJson.Name = "CheckBoxFormatJson";
            this.CheckBoxFormatJson.Size = new System.Drawing.Size(22, 22);
            this.CheckBoxFormatJson.TabIndex = 3;
            this.CheckBoxFormatJson.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.CheckBoxFormatJson_CheckedChanged);
            // 
            // labelFormatJson
            // 
            this.labelFormatJson.AutoSize = true;
            this.labelFormatJson.Location = new System.Drawing.Point(606, 16);
            this.labelFormatJson.Name = "labelFormatJson";
            this.labelFormatJson.Text = "Format JSON";
            // 
            // CheckBoxWordWrap
            // 
            this.CheckBoxWordWrap.Checked = false;
            this.CheckBoxWordWrap.Location = new System.Drawing.Point(720, 16);
            this.CheckBoxWordWrap.Name = "CheckBoxWordWrap";
            this.CheckBoxWordWrap.Size = new System.Drawing.Size(22, 22);
            this.CheckBoxWordWrap.TabIndex = 4;
            this.CheckBoxWordWrap.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.CheckBoxWordWrap_CheckedChanged);
            // 
            // labelWordWrap
            // 
            this.labelWordWrap.AutoSize = true;
            this.labelWordWrap.Location = new System.Drawing.Point(746, 16);
            this.labelWordWrap.Name = "labelWordWrap";
            this.labelWordWrap.Text = "Word wrap";
            // 
            // labelFilter
            // 
            this.labelFilter.AutoSize = true;
            this.labelFilter.Location = new System.Drawing.Point(20, 61);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Text = "Filter";
            // 
            // ComboBoxFilters
            // 
            this.ComboBoxFilters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxFilters.DropDownWidth = 300;
            this.ComboBoxFilters.FormattingEnabled = true;
            this.ComboBoxFilters.Location = new System.Drawing.Point(90, 55);
            this.ComboBoxFilters.Name = "ComboBoxFilters";
            this.ComboBoxFilters.Size = new System.Drawing.Size(220, 30);
            this.ComboBoxFilters.TabIndex = 5;
            // 
            // CheckBoxDebug2
            // 
            this.CheckBoxDebug2.Checked = false;
            this.CheckBoxDebug2.Location = new System.Drawing.Point(330, 59);
            this.CheckBoxDebug2.Name = "CheckBoxDebug2";
            this.CheckBoxDebug2.Size = new System.Drawing.Size(22, 22);
            this.CheckBoxDebug2.TabIndex = 6;
            this.CheckBoxDebug2.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.CheckBoxDebug2_CheckedChanged);
            // 
            // labelDebug2
            // 
            this.labelDebug2.AutoSize = true;
            this.labelDebug2.Location = new System.Drawing.Point(356, 59);
            this.labelDebug2.Name = "labelDebug2";
            this.labelDebug2.Text = "Debug logging";
            // 
            // CheckBoxError
            // 
            this.CheckBoxError.Checked = false;
            this.CheckBoxError.Location = new System.Drawing.Point(580, 59);
            this.CheckBoxError.Name = "CheckBoxError";
            this.CheckBoxError.Size = new System.Drawing.Size(22, 22);
            this.CheckBoxError.TabIndex = 7;
            this.CheckBoxError.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.CheckBoxError_CheckedChanged);
            // 
            // labelShowError
            // 
            this.labelShowError.AutoSize = true;
            this.labelShowError.Location = new System.Drawing.Point(606, 59);
            this.labelShowError.Name = "labelShowError";
            this.labelShowError.Text = "Errors only";
            // 
            // CheckBoxFollowTail
            // 
            this.CheckBoxFollowTail.Checked = false;
            this.CheckBoxFollowTail.Location = new System.Drawing.Point(720, 59);
            this.CheckBoxFollowTail.Name = "CheckBoxFollowTail";
            this.CheckBoxFollowTail.Size = new System.Drawing.Size(22, 22);
            this.CheckBoxFollowTail.TabIndex = 8;
            this.CheckBoxFollowTail.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.CheckBoxFollowTail_CheckedChanged);
            // 
            // labelFollowTail
            // 
            this.labelFollowTail.AutoSize = true;
            this.labelFollowTail.Location = new System.Drawing.Point(746, 59);
            this.labelFollowTail.Name = "labelFollowTail";
            this.labelFollowTail.Text = "Follow tail";
            // 
            // syntaxEditLog
            // 
            this.syntaxEditLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.syntaxEditLog.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEditLog.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syntaxEditLog.Location = new System.Drawing.Point(20, 100);
            this.syntaxEditLog.Name = "syntaxEditLog";
            this.syntaxEditLog.ReadOnly = true;
            this.syntaxEditLog.Size = new System.Drawing.Size(850, 500);
            this.syntaxEditLog.WordWrap = false;
            this.syntaxEditLog.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(30, 18);
            this.label10.Name = "label10";
            this.label10.Text = "Diagnostic Logs";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(30, 45);
            this.label11.Name = "label11";
            this.label11.Text = "Collects the Endpoint Agent's logs and settings into a zip file in the ZalleVio folder in Documents.";
            // 
            // ThinButtonCollect
            // 
            this.ThinButtonCollect.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonCollect.ButtonText = "Collect";
            this.ThinButtonCollect.ForeColor = System.Drawing.Color.White;
            this.ThinButtonCollect.Location = new System.Drawing.Point(30, 75);
            this.ThinButtonCollect.Name = "ThinButtonCollect";
            this.ThinButtonCollect.Size = new System.Drawing.Size(170, 36);
            this.ThinButtonCollect.TabIndex = 0;
            this.ThinButtonCollect.Click += new System.EventHandler(this.ThinButtonCollect_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(215, 83);
            this.label12.Name = "label12";
            this.label12.Text = "Save the zip file on this computer";
            // 
            // ThinButtonCollectAndEmail
            // 
            this.ThinButtonCollectAndEmail.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonCollectAndEmail.ButtonText = "Collect and Email";
            this.ThinButtonCollectAndEmail.ForeColor = System.Drawing.Color.White;
            this.ThinButtonCollectAndEmail.Location = new System.Drawing.Point(30, 118);
            this.ThinButtonCollectAndEmail.Name = "ThinButtonCollectAndEmail";
            this.ThinButtonCollectAndEmail.Size = new System.Drawing.Size(170, 36);
            this.ThinButtonCollectAndEmail.TabIndex = 1;
            this.ThinButtonCollectAndEmail.Click += new System.EventHandler(this.ThinButtonCollectAndEmail_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(215, 126);
            this.label13.Name = "label13";
            this.label13.Text = "Email the zip file or attach it to a support ticket";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(30, 180);
            this.label17.Name = "label17";
            this.label17.Text = "Farbar Recovery Scan Tool (FRST)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(30, 207);
            this.label18.Name = "label18";
            this.label18.Text = "Downloads and runs FRST, which writes FRST.txt and Addition.txt about this computer.";
            // 
            // ThinButtonFrst
            // 
            this.ThinButtonFrst.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonFrst.ButtonText = "Collect";
            this.ThinButtonFrst.ForeColor = System.Drawing.Color.White;
            this.ThinButtonFrst.Location = new System.Drawing.Point(30, 237);
            this.ThinButtonFrst.Name = "ThinButtonFrst";
            this.ThinButtonFrst.Size = new System.Drawing.Size(170, 36);
            this.ThinButtonFrst.TabIndex = 2;
            this.ThinButtonFrst.Click += new System.EventHandler(this.ThinButtonFrst_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(215, 245);
            this.label19.Name = "label19";
            this.label19.Text = "Run FRST and open the files it writes";
            // 
            // ThinButtonFrstEmail
            // 
            this.ThinButtonFrstEmail.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonFrstEmail.ButtonText = "Collect and Email";
            this.ThinButtonFrstEmail.ForeColor = System.Drawing.Color.White;
            this.ThinButtonFrstEmail.Location = new System.Drawing.Point(30, 280);
            this.ThinButtonFrstEmail.Name = "ThinButtonFrstEmail";
            this.ThinButtonFrstEmail.Size = new System.Drawing.Size(170, 36);
            this.ThinButtonFrstEmail.TabIndex = 3;
            this.ThinButtonFrstEmail.Click += new System.EventHandler(this.ThinButtonFrstEmail_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(215, 288);
            this.label20.Name = "label20";
            this.label20.Text = "Run FRST and email the files or attach them to a ticket";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(30, 342);
            this.label21.Name = "label21";
            this.label21.Text = "Debug Logging";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(30, 369);
            this.label22.Name = "label22";
            this.label22.Text = "Turns on the Endpoint Agent's debug logging. Turn it off when done: the logs grow quickly.";
            // 
            // CheckBoxDebug
            // 
            this.CheckBoxDebug.Checked = false;
            this.CheckBoxDebug.Location = new System.Drawing.Point(30, 402);
            this.CheckBoxDebug.Name = "CheckBoxDebug";
            this.CheckBoxDebug.Size = new System.Drawing.Size(22, 22);
            this.CheckBoxDebug.TabIndex = 4;
            this.CheckBoxDebug.CheckedChanged += new System.EventHandler<Bunifu.UI.WinForms.BunifuCheckBox.CheckedChangedEventArgs>(this.CheckBoxDebug_CheckedChanged);
            // 
            // labelDebug
            // 
            this.labelDebug.AutoSize = true;
            this.labelDebug.Location = new System.Drawing.Point(58, 402);
            this.labelDebug.Name = "labelDebug";
            this.labelDebug.Text = "Debug logging";
            // 
            // TextBoxDebuggingSince
            // 
            this.TextBoxDebuggingSince.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxDebuggingSince.ForeColor = System.Drawing.Color.White;
            this.TextBoxDebuggingSince.Location = new System.Drawing.Point(220, 400);
            this.TextBoxDebuggingSince.Name = "TextBoxDebuggingSince";
            this.TextBoxDebuggingSince.ReadOnly = true;
            this.TextBoxDebuggingSince.Size = new System.Drawing.Size(420, 27);
            this.TextBoxDebuggingSince.TabIndex = 5;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new System.Drawing.Point(30, 18);
            this.label24.Name = "label24";
            this.label24.Text = "Install";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(30, 45);
            this.label25.Name = "label25";
            this.label25.Text = "Downloads the Endpoint Agent installer for your account and runs it. You will be asked to sign in.";
            // 
            // ThinButtonInstall
            // 
            this.ThinButtonInstall.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonInstall.ButtonText = "Install";
            this.ThinButtonInstall.ForeColor = System.Drawing.Color.White;
            this.ThinButtonInstall.Location = new System.Drawing.Point(30, 75);
            this.ThinButtonInstall.Name = "ThinButtonInstall";
            this.ThinButtonInstall.Size = new System.Drawing.Size(150, 36);
            this.ThinButtonInstall.TabIndex = 0;
            this.ThinButtonInstall.Click += new System.EventHandler(this.ThinButtonInstall_Click);
            // 
            // bunifuSeparator6
            // 
            this.bunifuSeparator6.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator6.Location = new System.Drawing.Point(30, 130);
            this.bunifuSeparator6.Name = "bunifuSeparator6";
            this.bunifuSeparator6.Size = new System.Drawing.Size(820, 1);
            this.bunifuSeparator6.TabIndex = 1;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(30, 145);
            this.label26.Name = "label26";
            this.label26.Text = "Uninstall";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(30, 172);
            this.label27.Name = "label27";
            this.label27.Text = "Standard uninstall: runs the Endpoint Agent's MSI uninstaller.";
            // 
            // ThinButtonStandardUninstall
            // 
            this.ThinButtonStandardUninstall.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonStandardUninstall.ButtonText = "Uninstall";
            this.ThinButtonStandardUninstall.ForeColor = System.Drawing.Color.White;
            this.ThinButtonStandardUninstall.Location = new System.Drawing.Point(30, 202);
            this.ThinButtonStandardUninstall.Name = "ThinButtonStandardUninstall";
            this.ThinButtonStandardUninstall.Size = new System.Drawing.Size(150, 36);
            this.ThinButtonStandardUninstall.TabIndex = 2;
            this.ThinButtonStandardUninstall.Click += new System.EventHandler(this.ThinButtonStandardUninstall_Click);
            // 
            // PictureBoxUninstallMsi
            // 
            this.PictureBoxUninstallMsi.Image = ((System.Drawing.Image)(this.resources.GetObject("PictureBoxWebProtection.ErrorImage")));
            this.PictureBoxUninstallMsi.Location = new System.Drawing.Point(190, 208);
            this.PictureBoxUninstallMsi.Name = "PictureBoxUninstallMsi";
            this.PictureBoxUninstallMsi.Size = new System.Drawing.Size(24, 24);
            this.PictureBoxUninstallMsi.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxUninstallMsi.Visible = false;
            this.PictureBoxUninstallMsi.TabIndex = 3;
            this.toolTip1.SetToolTip(this.PictureBoxUninstallMsi, "The policy sets an uninstall password");
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(30, 257);
            this.label28.Name = "label28";
            this.label28.Text = "Clean uninstall: removes the Endpoint Agent and its traces with the support command line tool.";
            // 
            // ThinButtonUninstall
            // 
            this.ThinButtonUninstall.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonUninstall.ButtonText = "Clean Uninstall";
            this.ThinButtonUninstall.ForeColor = System.Drawing.Color.White;
            this.ThinButtonUninstall.Location = new System.Drawing.Point(30, 287);
            this.ThinButtonUninstall.Name = "ThinButtonUninstall";
            this.ThinButtonUninstall.Size = new System.Drawing.Size(150, 36);
            this.ThinButtonUninstall.TabIndex = 4;
            this.ThinButtonUninstall.Click += new System.EventHandler(this.ThinButtonUninstall_Click);
            // 
            // PictureBoxUninstallCleanup
            // 
            this.PictureBoxUninstallCleanup.Image = ((System.Drawing.Image)(this.resources.GetObject("PictureBoxWebProtection.ErrorImage")));
            this.PictureBoxUninstallCleanup.Location = new System.Drawing.Point(190, 293);
            this.PictureBoxUninstallCleanup.Name = "PictureBoxUninstallCleanup";
            this.PictureBoxUninstallCleanup.Size = new System.Drawing.Size(24, 24);
            this.PictureBoxUninstallCleanup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PictureBoxUninstallCleanup.Visible = false;
            this.PictureBoxUninstallCleanup.TabIndex = 5;
            this.toolTip1.SetToolTip(this.PictureBoxUninstallCleanup, "The policy sets an uninstall password");
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(30, 345);
            this.label29.Name = "label29";
            this.label29.Text = "A red mark beside a button means the policy sets an uninstall password.";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(30, 17);
            this.label30.Name = "label30";
            this.label30.Text = "Endpoint Agent";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(30, 48);
            this.label33.Name = "label33";
            this.label33.Text = "Endpoint name";
            // 
            // TextBoxVerEndpointName
            // 
            this.TextBoxVerEndpointName.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerEndpointName.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerEndpointName.Location = new System.Drawing.Point(260, 45);
            this.TextBoxVerEndpointName.Name = "TextBoxVerEndpointName";
            this.TextBoxVerEndpointName.ReadOnly = true;
            this.TextBoxVerEndpointName.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerEndpointName.TabIndex = 0;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(30, 81);
            this.label34.Name = "label34";
            this.label34.Text = "Agent version";
            // 
            // TextBoxVerEngineVersion
            // 
            this.TextBoxVerEngineVersion.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerEngineVersion.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerEngineVersion.Location = new System.Drawing.Point(260, 78);
            this.TextBoxVerEngineVersion.Name = "TextBoxVerEngineVersion";
            this.TextBoxVerEngineVersion.ReadOnly = true;
            this.TextBoxVerEngineVersion.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerEngineVersion.TabIndex = 1;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(30, 114);
            this.label35.Name = "label35";
            this.label35.Text = "Tray version";
            // 
            // TextBoxVerTrayVersion
            // 
            this.TextBoxVerTrayVersion.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerTrayVersion.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerTrayVersion.Location = new System.Drawing.Point(260, 111);
            this.TextBoxVerTrayVersion.Name = "TextBoxVerTrayVersion";
            this.TextBoxVerTrayVersion.ReadOnly = true;
            this.TextBoxVerTrayVersion.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerTrayVersion.TabIndex = 2;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(30, 147);
            this.label36.Name = "label36";
            this.label36.Text = "Asset Manager plugin";
            // 
            // TextBoxVerPluginVersionAM
            // 
            this.TextBoxVerPluginVersionAM.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerPluginVersionAM.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerPluginVersionAM.Location = new System.Drawing.Point(260, 144);
            this.TextBoxVerPluginVersionAM.Name = "TextBoxVerPluginVersionAM";
            this.TextBoxVerPluginVersionAM.ReadOnly = true;
            this.TextBoxVerPluginVersionAM.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerPluginVersionAM.TabIndex = 3;
            // 
            // bunifuSeparator7
            // 
            this.bunifuSeparator7.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator7.Location = new System.Drawing.Point(30, 183);
            this.bunifuSeparator7.Name = "bunifuSeparator7";
            this.bunifuSeparator7.Size = new System.Drawing.Size(560, 1);
            this.bunifuSeparator7.TabIndex = 4;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new System.Drawing.Point(30, 193);
            this.label37.Name = "label37";
            this.label37.Text = "Endpoint Protection";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(30, 224);
            this.label38.Name = "label38";
            this.label38.Text = "Plugin version";
            // 
            // TextBoxVerPluginVersionEP
            // 
            this.TextBoxVerPluginVersionEP.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerPluginVersionEP.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerPluginVersionEP.Location = new System.Drawing.Point(260, 221);
            this.TextBoxVerPluginVersionEP.Name = "TextBoxVerPluginVersionEP";
            this.TextBoxVerPluginVersionEP.ReadOnly = true;
            this.TextBoxVerPluginVersionEP.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerPluginVersionEP.TabIndex = 5;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(30, 257);
            this.label39.Name = "label39";
            this.label39.Text = "Component package";
            // 
            // TextBoxVerCU
            // 
            this.TextBoxVerCU.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerCU.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerCU.Location = new System.Drawing.Point(260, 254);
            this.TextBoxVerCU.Name = "TextBoxVerCU";
            this.TextBoxVerCU.ReadOnly = true;
            this.TextBoxVerCU.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerCU.TabIndex = 6;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(30, 290);
            this.label40.Name = "label40";
            this.label40.Text = "Protection update package";
            // 
            // TextBoxVerProtectionUpdate
            // 
            this.TextBoxVerProtectionUpdate.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerProtectionUpdate.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerProtectionUpdate.Location = new System.Drawing.Point(260, 287);
            this.TextBoxVerProtectionUpdate.Name = "TextBoxVerProtectionUpdate";
            this.TextBoxVerProtectionUpdate.ReadOnly = true;
            this.TextBoxVerProtectionUpdate.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerProtectionUpdate.TabIndex = 7;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(30, 323);
            this.label41.Name = "label41";
            this.label41.Text = "Protection update published";
            // 
            // TextBoxVerProtectionUpdateDate
            // 
            this.TextBoxVerProtectionUpdateDate.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerProtectionUpdateDate.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerProtectionUpdateDate.Location = new System.Drawing.Point(260, 320);
            this.TextBoxVerProtectionUpdateDate.Name = "TextBoxVerProtectionUpdateDate";
            this.TextBoxVerProtectionUpdateDate.ReadOnly = true;
            this.TextBoxVerProtectionUpdateDate.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerProtectionUpdateDate.TabIndex = 8;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(30, 356);
            this.label42.Name = "label42";
            this.label42.Text = "SDK version";
            // 
            // TextBoxVerSdkVersion
            // 
            this.TextBoxVerSdkVersion.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerSdkVersion.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerSdkVersion.Location = new System.Drawing.Point(260, 353);
            this.TextBoxVerSdkVersion.Name = "TextBoxVerSdkVersion";
            this.TextBoxVerSdkVersion.ReadOnly = true;
            this.TextBoxVerSdkVersion.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerSdkVersion.TabIndex = 9;
            // 
            // bunifuSeparator8
            // 
            this.bunifuSeparator8.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator8.Location = new System.Drawing.Point(30, 392);
            this.bunifuSeparator8.Name = "bunifuSeparator8";
            this.bunifuSeparator8.Size = new System.Drawing.Size(560, 1);
            this.bunifuSeparator8.TabIndex = 10;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new System.Drawing.Point(30, 402);
            this.label43.Name = "label43";
            this.label43.Text = "Endpoint Detection and Response";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(30, 433);
            this.label44.Name = "label44";
            this.label44.Text = "Plugin version";
            // 
            // TextBoxVerPluginVersionEdr
            // 
            this.TextBoxVerPluginVersionEdr.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerPluginVersionEdr.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerPluginVersionEdr.Location = new System.Drawing.Point(260, 430);
            this.TextBoxVerPluginVersionEdr.Name = "TextBoxVerPluginVersionEdr";
            this.TextBoxVerPluginVersionEdr.ReadOnly = true;
            this.TextBoxVerPluginVersionEdr.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerPluginVersionEdr.TabIndex = 11;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(30, 466);
            this.label45.Name = "label45";
            this.label45.Text = "FRCore version";
            // 
            // TextBoxVerFrcoreVersion
            // 
            this.TextBoxVerFrcoreVersion.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerFrcoreVersion.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerFrcoreVersion.Location = new System.Drawing.Point(260, 463);
            this.TextBoxVerFrcoreVersion.Name = "TextBoxVerFrcoreVersion";
            this.TextBoxVerFrcoreVersion.ReadOnly = true;
            this.TextBoxVerFrcoreVersion.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerFrcoreVersion.TabIndex = 12;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(30, 499);
            this.label46.Name = "label46";
            this.label46.Text = "MEDR .NET version";
            // 
            // TextBoxVerMedrNetVersion
            // 
            this.TextBoxVerMedrNetVersion.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxVerMedrNetVersion.ForeColor = System.Drawing.Color.White;
            this.TextBoxVerMedrNetVersion.Location = new System.Drawing.Point(260, 496);
            this.TextBoxVerMedrNetVersion.Name = "TextBoxVerMedrNetVersion";
            this.TextBoxVerMedrNetVersion.ReadOnly = true;
            this.TextBoxVerMedrNetVersion.Size = new System.Drawing.Size(330, 27);
            this.TextBoxVerMedrNetVersion.TabIndex = 13;
            // 
            // ThinButtonRefreshVersions
            // 
            this.ThinButtonRefreshVersions.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonRefreshVersions.ButtonText = "Refresh";
            this.ThinButtonRefreshVersions.ForeColor = System.Drawing.Color.White;
            this.ThinButtonRefreshVersions.Location = new System.Drawing.Point(620, 45);
            this.ThinButtonRefreshVersions.Name = "ThinButtonRefreshVersions";
            this.ThinButtonRefreshVersions.Size = new System.Drawing.Size(120, 36);
            this.ThinButtonRefreshVersions.TabIndex = 14;
            this.ThinButtonRefreshVersions.Click += new System.EventHandler(this.ThinButtonRefreshVersions_Click);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(30, 23);
            this.label51.Name = "label51";
            this.label51.Text = "ZalleVio version";
            // 
            // TextBoxCurrentSparkVersion
            // 
            this.TextBoxCurrentSparkVersion.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxCurrentSparkVersion.ForeColor = System.Drawing.Color.White;
            this.TextBoxCurrentSparkVersion.Location = new System.Drawing.Point(250, 20);
            this.TextBoxCurrentSparkVersion.Name = "TextBoxCurrentSparkVersion";
            this.TextBoxCurrentSparkVersion.ReadOnly = true;
            this.TextBoxCurrentSparkVersion.Size = new System.Drawing.Size(200, 27);
            this.TextBoxCurrentSparkVersion.TabIndex = 0;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(30, 60);
            this.label52.Name = "label52";
            this.label52.Text = "Latest version";
            // 
            // TextBoxLatestSparkVersion
            // 
            this.TextBoxLatestSparkVersion.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxLatestSparkVersion.ForeColor = System.Drawing.Color.White;
            this.TextBoxLatestSparkVersion.Location = new System.Drawing.Point(250, 57);
            this.TextBoxLatestSparkVersion.Name = "TextBoxLatestSparkVersion";
            this.TextBoxLatestSparkVersion.ReadOnly = true;
            this.TextBoxLatestSparkVersion.Size = new System.Drawing.Size(200, 27);
            this.TextBoxLatestSparkVersion.TabIndex = 1;
            // 
            // BunifuThinButtonUpgrade
            // 
            this.BunifuThinButtonUpgrade.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.BunifuThinButtonUpgrade.ButtonText = "Upgrade";
            this.BunifuThinButtonUpgrade.ForeColor = System.Drawing.Color.White;
            this.BunifuThinButtonUpgrade.Location = new System.Drawing.Point(470, 36);
            this.BunifuThinButtonUpgrade.Name = "BunifuThinButtonUpgrade";
            this.BunifuThinButtonUpgrade.Size = new System.Drawing.Size(120, 36);
            this.BunifuThinButtonUpgrade.TabIndex = 2;
            this.BunifuThinButtonUpgrade.Click += new System.EventHandler(this.BunifuThinButtonUpgrade_Click);
            // 
            // bunifuSeparator9
            // 
            this.bunifuSeparator9.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator9.Location = new System.Drawing.Point(30, 100);
            this.bunifuSeparator9.Name = "bunifuSeparator9";
            this.bunifuSeparator9.Size = new System.Drawing.Size(820, 1);
            this.bunifuSeparator9.TabIndex = 3;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label54.Location = new System.Drawing.Point(30, 115);
            this.label54.Name = "label54";
            this.label54.Text = "Policy for this endpoint";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(30, 151);
            this.label55.Name = "label55";
            this.label55.Text = "Users may run a threat scan";
            // 
            // TextBoxAllowThreatScan
            // 
            this.TextBoxAllowThreatScan.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxAllowThreatScan.ForeColor = System.Drawing.Color.White;
            this.TextBoxAllowThreatScan.Location = new System.Drawing.Point(250, 148);
            this.TextBoxAllowThreatScan.Name = "TextBoxAllowThreatScan";
            this.TextBoxAllowThreatScan.ReadOnly = true;
            this.TextBoxAllowThreatScan.Size = new System.Drawing.Size(120, 27);
            this.TextBoxAllowThreatScan.TabIndex = 4;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(30, 186);
            this.label59.Name = "label59";
            this.label59.Text = "Service protection";
            // 
            // TextBoxProtectionService
            // 
            this.TextBoxProtectionService.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxProtectionService.ForeColor = System.Drawing.Color.White;
            this.TextBoxProtectionService.Location = new System.Drawing.Point(250, 183);
            this.TextBoxProtectionService.Name = "TextBoxProtectionService";
            this.TextBoxProtectionService.ReadOnly = true;
            this.TextBoxProtectionService.Size = new System.Drawing.Size(120, 27);
            this.TextBoxProtectionService.TabIndex = 5;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(30, 221);
            this.label62.Name = "label62";
            this.label62.Text = "Monitoring enabled";
            // 
            // TextBoxMonitoring
            // 
            this.TextBoxMonitoring.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxMonitoring.ForeColor = System.Drawing.Color.White;
            this.TextBoxMonitoring.Location = new System.Drawing.Point(250, 218);
            this.TextBoxMonitoring.Name = "TextBoxMonitoring";
            this.TextBoxMonitoring.ReadOnly = true;
            this.TextBoxMonitoring.Size = new System.Drawing.Size(120, 27);
            this.TextBoxMonitoring.TabIndex = 6;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(30, 256);
            this.label64.Name = "label64";
            this.label64.Text = "Uninstall password set";
            // 
            // TextBoxUninstallPassword
            // 
            this.TextBoxUninstallPassword.BackColor = System.Drawing.Color.FromArgb(70, 70, 82);
            this.TextBoxUninstallPassword.ForeColor = System.Drawing.Color.White;
            this.TextBoxUninstallPassword.Location = new System.Drawing.Point(250, 253);
            this.TextBoxUninstallPassword.Name = "TextBoxUninstallPassword";
            this.TextBoxUninstallPassword.ReadOnly = true;
            this.TextBoxUninstallPassword.Size = new System.Drawing.Size(120, 27);
            this.TextBoxUninstallPassword.TabIndex = 7;
            // 
            // bunifuSeparator10
            // 
            this.bunifuSeparator10.BackColor = System.Drawing.Color.FromArgb(105, 105, 105);
            this.bunifuSeparator10.Location = new System.Drawing.Point(30, 295);
            this.bunifuSeparator10.Name = "bunifuSeparator10";
            this.bunifuSeparator10.Size = new System.Drawing.Size(820, 1);
            this.bunifuSeparator10.TabIndex = 8;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(30, 310);
            this.label53.Name = "label53";
            this.label53.Text = "Technician mode (switch at the bottom of the menu, or Ctrl+Alt+T) shows the Settings / Policies,\r\nTest Connections, Agent Log, Diagnostics, Install / Uninstall and Versions pages.";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(20, 19);
            this.label56.Name = "label56";
            this.label56.Text = "Command";
            // 
            // DropdownCommand
            // 
            this.DropdownCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DropdownCommand.DropDownWidth = 480;
            this.DropdownCommand.FormattingEnabled = true;
            this.DropdownCommand.Location = new System.Drawing.Point(100, 14);
            this.DropdownCommand.Name = "DropdownCommand";
            this.DropdownCommand.Size = new System.Drawing.Size(480, 30);
            this.DropdownCommand.TabIndex = 0;
            this.DropdownCommand.SelectedIndexChanged += new System.EventHandler(this.DropdownCommand_SelectedIndexChanged);
            // 
            // ThinButtonRun
            // 
            this.ThinButtonRun.BackColor = System.Drawing.Color.FromArgb(30, 100, 174);
            this.ThinButtonRun.ButtonText = "Run";
            this.ThinButtonRun.ForeColor = System.Drawing.Color.White;
            this.ThinButtonRun.Location = new System.Drawing.Point(600, 10);
            this.ThinButtonRun.Name = "ThinButtonRun";
            this.ThinButtonRun.Size = new System.Drawing.Size(110, 36);
            this.ThinButtonRun.TabIndex = 1;
            this.ThinButtonRun.Click += new System.EventHandler(this.ThinButtonRun_Click);
            // 
            // syntaxEditCommandLog
            // 
            this.syntaxEditCommandLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.syntaxEditCommandLog.BackColor = System.Drawing.SystemColors.Window;
            this.syntaxEditCommandLog.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.syntaxEditCommandLog.Location = new System.Drawing.Point(20, 60);
            this.syntaxEditCommandLog.Name = "syntaxEditCommandLog";
            this.syntaxEditCommandLog.ReadOnly = true;
            this.syntaxEditCommandLog.Size = new System.Drawing.Size(850, 540);
            this.syntaxEditCommandLog.WordWrap = false;
            this.syntaxEditCommandLog.TabIndex = 2;
            // 
            // dataGridViewCellStyle1
            // 
            dataGridViewCellStyle1.NullValue = ZalleVio.Properties.Resources.spinner_empty;
            // 
            // Spinner
            // 
            this.Spinner.HeaderText = "";
            this.Spinner.Name = "Spinner";
            this.Spinner.DefaultCellStyle = dataGridViewCellStyle1;
            this.Spinner.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.Spinner.Width = 36;
            // 
            // Seq
            // 
            this.Seq.HeaderText = "#";
            this.Seq.Name = "Seq";
            this.Seq.Width = 40;
            // 
            // Service
            // 
            this.Service.HeaderText = "Service";
            this.Service.Name = "Service";
            this.Service.Width = 260;
            // 
            // Port
            // 
            this.Port.HeaderText = "Port";
            this.Port.Name = "Port";
            this.Port.Width = 50;
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            this.Description.Width = 300;
            // 
            // ConnectionTestStatus
            // 
            this.ConnectionTestStatus.HeaderText = "Status";
            this.ConnectionTestStatus.Name = "ConnectionTestStatus";
            this.ConnectionTestStatus.Width = 160;
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.Name = "ID";
            this.ID.Width = 80;
            // 
            // ProtectionEngine
            // 
            this.ProtectionEngine.DataPropertyName = "ProtectionEngine";
            this.ProtectionEngine.HeaderText = "Engine";
            this.ProtectionEngine.Name = "ProtectionEngine";
            this.ProtectionEngine.Width = 110;
            // 
            // Timestamp
            // 
            this.Timestamp.DataPropertyName = "Timestamp";
            this.Timestamp.HeaderText = "Time";
            this.Timestamp.Name = "Timestamp";
            this.Timestamp.Width = 125;
            // 
            // ThreatName
            // 
            this.ThreatName.DataPropertyName = "ThreatName";
            this.ThreatName.HeaderText = "Threat";
            this.ThreatName.Name = "ThreatName";
            this.ThreatName.Width = 180;
            // 
            // ActionTaken
            // 
            this.ActionTaken.DataPropertyName = "ActionTaken";
            this.ActionTaken.HeaderText = "Action";
            this.ActionTaken.Name = "ActionTaken";
            this.ActionTaken.Width = 90;
            // 
            // ActionResult
            // 
            this.ActionResult.DataPropertyName = "ActionResult";
            this.ActionResult.HeaderText = "Result";
            this.ActionResult.Name = "ActionResult";
            this.ActionResult.Width = 90;
            // 
            // ObjectPath
            // 
            this.ObjectPath.DataPropertyName = "ObjectPath";
            this.ObjectPath.HeaderText = "Path";
            this.ObjectPath.Name = "ObjectPath";
            this.ObjectPath.Width = 300;
            // 
            // ObjectType
            // 
            this.ObjectType.DataPropertyName = "ObjectType";
            this.ObjectType.HeaderText = "Type";
            this.ObjectType.Name = "ObjectType";
            this.ObjectType.Width = 80;
            // 
            // MD5
            // 
            this.MD5.DataPropertyName = "MD5";
            this.MD5.HeaderText = "MD5";
            this.MD5.Name = "MD5";
            this.MD5.Width = 240;
            // 
            // ScanTime
            // 
            this.ScanTime.DataPropertyName = "ScanTime";
            this.ScanTime.HeaderText = "Seconds";
            this.ScanTime.Name = "ScanTime";
            this.ScanTime.Visible = false;
            this.ScanTime.Width = 60;
            // 
            // Duration
            // 
            this.Duration.DataPropertyName = "Duration";
            this.Duration.HeaderText = "Duration";
            this.Duration.Name = "Duration";
            this.Duration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.Duration.Width = 90;
            // 
            // Start
            // 
            this.Start.DataPropertyName = "Start";
            this.Start.HeaderText = "Start";
            this.Start.Name = "Start";
            this.Start.Width = 140;
            // 
            // End
            // 
            this.End.DataPropertyName = "End";
            this.End.HeaderText = "End";
            this.End.Name = "End";
            this.End.Width = 140;
            // 
            // Initiated
            // 
            this.Initiated.DataPropertyName = "Initiated";
            this.Initiated.HeaderText = "Initiated";
            this.Initiated.Name = "Initiated";
            this.Initiated.Width = 80;
            // 
            // Result
            // 
            this.Result.DataPropertyName = "Result";
            this.Result.HeaderText = "Result";
            this.Result.Name = "Result";
            this.Result.Width = 90;
            // 
            // ThreatsFound
            // 
            this.ThreatsFound.DataPropertyName = "ThreatsFound";
            this.ThreatsFound.HeaderText = "Threats";
            this.ThreatsFound.Name = "ThreatsFound";
            this.ThreatsFound.Width = 70;
            // 
            // ScanType
            // 
            this.ScanType.DataPropertyName = "ScanType";
            this.ScanType.HeaderText = "Scan Type";
            this.ScanType.Name = "ScanType";
            this.ScanType.Width = 110;
            // 
            // PUP
            // 
            this.PUP.DataPropertyName = "PUP";
            this.PUP.HeaderText = "PUP";
            this.PUP.Name = "PUP";
            this.PUP.Width = 50;
            // 
            // PUM
            // 
            this.PUM.DataPropertyName = "PUM";
            this.PUM.HeaderText = "PUM";
            this.PUM.Name = "PUM";
            this.PUM.Width = 50;
            // 
            // Rootkit
            // 
            this.Rootkit.DataPropertyName = "Rootkit";
            this.Rootkit.HeaderText = "Rootkit";
            this.Rootkit.Name = "Rootkit";
            this.Rootkit.Width = 60;
            // 
            // Memory
            // 
            this.Memory.DataPropertyName = "Memory";
            this.Memory.HeaderText = "Memory";
            this.Memory.Name = "Memory";
            this.Memory.Width = 65;
            // 
            // timerDebugging
            // 
            this.timerDebugging.Interval = 1000;
            this.timerDebugging.Tick += new System.EventHandler(this.TimerDebugging_Tick);
            // 
            // MainWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(54, 56, 69);
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.panelContainer);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelSidebar);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(960, 640);
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZalleVio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainWindow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewDetections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewTestConnections)).EndInit();
            this.panelContainer.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelSidebar.ResumeLayout(false);
            this.panelLogo.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPagesMain.ResumeLayout(false);
            this.tabPageProtectionStatus.ResumeLayout(false);
            this.tabPageProtectionStatus.PerformLayout();
            this.tabPageScan.ResumeLayout(false);
            this.tabPageScan.PerformLayout();
            this.tabPageDetections.ResumeLayout(false);
            this.tabPagePolicy.ResumeLayout(false);
            this.tabPagePolicy.PerformLayout();
            this.tabPageConnectionTests.ResumeLayout(false);
            this.tabPageConnectionTests.PerformLayout();
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            this.tabPageDiagnostics.ResumeLayout(false);
            this.tabPageDiagnostics.PerformLayout();
            this.tabPageInstall.ResumeLayout(false);
            this.tabPageInstall.PerformLayout();
            this.tabPageVersions.ResumeLayout(false);
            this.tabPageVersions.PerformLayout();
            this.tabPageHelp.ResumeLayout(false);
            this.tabPageHelp.PerformLayout();
            this.tabPageCommand.ResumeLayout(false);
            this.tabPageCommand.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
