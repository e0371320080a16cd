// Stand-in for the VSTO runtime (Microsoft.Office.Tools.*, Microsoft.VisualStudio.Tools.Applications.Runtime),
// which can't be had here: the host item bases, the factory and the ribbon, with only the members RENRALIN calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using XL = Microsoft.Office.Interop.Excel;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    /// <summary>Marks a host item the runtime creates, in index order.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { Index = index; }
        public int Index { get; }
    }

    /// <summary>What the runtime calls on each host item.</summary>
    public interface IEntryPoint
    {
        void Initialize();
        void InitializeDataBindings();
        void FinishInitialization();
    }

    /// <summary>The document's data cache; this workbook caches no data, so DataHost is null.</summary>
    public interface ICachedDataProvider
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }
}

namespace Microsoft.Office.Core
{
    /// <summary>Named by the project's usings only.</summary>
    public enum MsoTriState { msoFalse = 0, msoTrue = -1 }
}

namespace Microsoft.Office.Tools.Excel.Extensions
{
    /// <summary>Named by the project's usings only.</summary>
    public static class WorkbookExtensions { }
}

namespace Microsoft.Office.Tools.Excel
{
    public interface Factory
    {
        RibbonFactory GetRibbonFactory();
    }

    /// <summary>A host item: the runtime creates it with the factory and a service provider that knows the document.</summary>
    public abstract class HostItemBase : IEntryPoint
    {
        private readonly IServiceProvider serviceProvider;
        protected readonly string PrimaryCookie;

        protected HostItemBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.serviceProvider = serviceProvider;
            PrimaryCookie = primaryCookie;
        }

        public XL.Application Application => (XL.Application)serviceProvider.GetService(typeof(XL.Application));
        public event EventHandler Startup;
        public event EventHandler Shutdown;
        protected ICachedDataProvider DataHost => null;

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        protected void BeginInit() { }
        protected void EndInit() { }
        internal void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);

        void IEntryPoint.Initialize() => Initialize();
        void IEntryPoint.InitializeDataBindings() => InitializeDataBindings();
        void IEntryPoint.FinishInitialization() => FinishInitialization();
    }

    public abstract class WorkbookBase : HostItemBase
    {
        protected WorkbookBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
            : base(factory, serviceProvider, primaryCookie, identifier) { }

        /// <summary>The ribbons the runtime shows with this document.</summary>
        protected virtual IRibbonExtension[] CreateRibbonObjects() => new IRibbonExtension[0];
        internal IRibbonExtension[] Ribbons() => CreateRibbonObjects();

        /// <summary>
        /// Unlike the VSTO WorkbookBase.Close, which closes the document and can save it, this stub
        /// ignores all three arguments; it only marks the application closed and raises Shutdown.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            Application.Closed = true;
            OnShutdown();
        }
    }

    public abstract class WorksheetBase : HostItemBase
    {
        protected object missing;

        protected WorksheetBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
            : base(factory, serviceProvider, primaryCookie, identifier) { }

        /// <summary>
        /// Finds the interop sheet whose code name equals the cookie this host item was created
        /// with; First throws when no sheet has that code name.
        /// </summary>
        private XL.Worksheet Inner => Application.Sheets.Items.First(h => h.CodeName == PrimaryCookie);
        public void Activate() => Inner.Activate();
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public interface IRibbonExtension { }

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);
    public class RibbonControlEventArgs : EventArgs { }
    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();
        public RibbonTab CreateRibbonTab() => new RibbonTab();
        public RibbonGroup CreateRibbonGroup() => new RibbonGroup();
        public RibbonButton CreateRibbonButton() => new RibbonButton();
        public RibbonDropDown CreateRibbonDropDown() => new RibbonDropDown();
        public RibbonDropDownItem CreateRibbonDropDownItem() => new RibbonDropDownItem();
    }

    public abstract class RibbonBase : System.ComponentModel.Component, IRibbonExtension
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }
        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public string Name { get; set; }
        public event RibbonUIEventHandler Load;
        internal void OnLoad() => Load?.Invoke(this, new RibbonUIEventArgs());
    }

    public abstract class RibbonCollectionBase
    {
        private readonly RibbonFactory factory;
        protected RibbonCollectionBase(RibbonFactory factory) { this.factory = factory; }
        protected T GetRibbon<T>() where T : RibbonBase, new() => factory.Ribbons.OfType<T>().FirstOrDefault() ?? new T();
    }

    public abstract class RibbonComponent
    {
        public string Label { get; set; }
        public string Name { get; set; }
    }

    public class RibbonTab : RibbonComponent
    {
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public abstract class RibbonControl : RibbonComponent { }

    public class RibbonButton : RibbonControl
    {
        public event RibbonControlEventHandler Click;
        internal void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs());
    }

    public class RibbonDropDownItem : RibbonComponent { }

    public class RibbonDropDown : RibbonControl
    {
        public IList<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();
        private RibbonDropDownItem selected;
        /// <summary>The first item until another is picked.</summary>
        public RibbonDropDownItem SelectedItem { get => selected ?? Items.FirstOrDefault(); set => selected = value; }
    }
}
