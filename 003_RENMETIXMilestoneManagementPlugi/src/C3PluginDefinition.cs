using RENMETIX.Milestone.Common;
using RENMETIX.Milestone.Common.Models;
using RENMETIX.Milestone.Common.ReactiveUI;
using RENMETIX.Milestone.ManagementPlugin.Properties;
using RENMETIX.Milestone.ManagementPlugin.Services;
using RENMETIX.RestAPI;
using CefSharp;
using CefSharp.WinForms;
using ReactiveUI;
using Splat;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Reflection;
using VideoOS.Platform;
using VideoOS.Platform.Admin;

namespace RENMETIX.Milestone.ManagementPlugin
{
	public class C3PluginDefinition : PluginDefinition
	{
		internal static readonly Guid C3PluginId = MilestoneGuids.C3ManagementPluginId;
		internal static readonly Guid C3ServerKind = MilestoneGuids.C3ServerKind;

		private readonly List<ItemNode> itemNodes = new List<ItemNode>();
		private readonly FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
		private C3Proxy c3Proxy;
		private C3ServerConfiguration mainConfig;
		private C3ServerConfiguration workingCopy;

		static C3PluginDefinition()
		{
			RxApp.DefaultExceptionHandler = new UncaughtExceptionHandler();
		}

		public override Guid Id
		{
			get { return C3PluginId; }
		}

		public override string Name
		{
			get { return Settings.PluginDisplayName; }
		}

		public override System.Drawing.Image Icon
		{
			get { return Resources.C3ImageBlue; }
		}

		public override List<ItemNode> ItemNodes
		{
			get { return itemNodes; }
		}

		public override string VersionString
		{
			get { return versionInfo.FileVersion; }
		}

		public override string Manufacturer
		{
			get { return versionInfo.CompanyName; }
		}

		public override AdminPlacementHint AdminPlacementHint
		{
			get { return AdminPlacementHint.ServerRoot; }
		}

		public override void Init()
		{
			RegisterObjects();

			InitCefSharp();

			itemNodes.Add(new ItemNode(C3ServerKind, Guid.Empty, "C3 Server", Resources.C3ImageServerBlue, "TELBEDEX C3 Server", Resources.TelbedexO, Category.Owners,
			                           true, ItemsAllowed.Single, Locator.Current.GetService<C3ServerItemManager>()));
		}

		public override void Close()
		{
			itemNodes.Clear();
			Cef.Shutdown();
		}

		private static void InitCefSharp()
		{
			var cachePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/MilestoneC3/cache";
			Directory.CreateDirectory(cachePath);

			// The remote debugger is open in debug builds only.
			var settings = new CefSettings
			               {
#if DEBUG
				               RemoteDebuggingPort = 7777,
#endif
				               CachePath = cachePath
			               };

			if (!Cef.IsInitialized)
			{
				Cef.Initialize(settings); // Initialise the CEF host
			}
		}

		#region Private and internal methods

		private void RegisterObjects()
		{
			mainConfig = new C3ServerConfiguration();
			workingCopy = new C3ServerConfiguration();
			c3Proxy = new C3Proxy(mainConfig.ToConnectionConfiguration());

			mainConfig.WhenAnyValue(x => x.C3APIToken, x => x.C3Host, x => x.C3Port).Subscribe(tuple =>
			                       {
				                       c3Proxy.ConnectionConfiguration.APIToken = tuple.Item1;
				                       c3Proxy.ConnectionConfiguration.Host = tuple.Item2;
				                       c3Proxy.ConnectionConfiguration.Port = int.TryParse(tuple.Item3, out var val) ? val : 44444;
			                       });

			Locator.CurrentMutable.RegisterConstant(workingCopy, "workingCopy");
			Locator.CurrentMutable.RegisterConstant(mainConfig, "main");
			Locator.CurrentMutable.RegisterConstant(c3Proxy);
			Locator.CurrentMutable.RegisterConstant(new C3ServerItemManager());
			Locator.CurrentMutable.RegisterConstant(new MilestoneService());
		}

		#endregion
	}
}
