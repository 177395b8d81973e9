// Stand-in for the DockPanelSuite theme package (ThemeVS2005), which no registry serves here.
// DockPanelSuite 3.1.1 shows no DockContent until DockPanel.Theme is set. This plain theme draws
// the tabs of each pane, the pane caption and the auto-hide tabs along the panel's edges, and
// hit-tests them so a click (or, on the edges, a hover) brings that content up. Splitters and dock
// windows come from the library's own base classes; the drag outline and indicators do nothing,
// since end-user docking (dragging) is off under Mono.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
	public class VS2005Theme : ThemeBase
	{
		public VS2005Theme()
		{
			// DockPaneFactory and FloatWindowFactory keep the library's own defaults.
			Factories factories = new Factories();
			Extender.AutoHideStripFactory = factories;
			Extender.AutoHideWindowFactory = factories;
			Extender.DockIndicatorFactory = factories;
			Extender.DockOutlineFactory = factories;
			Extender.DockPaneCaptionFactory = factories;
			Extender.DockPaneSplitterControlFactory = factories;
			Extender.DockPaneStripFactory = factories;
			Extender.DockWindowFactory = factories;
			Extender.PaneIndicatorFactory = factories;
			Extender.PanelIndicatorFactory = factories;
			Extender.WindowSplitterControlFactory = factories;
		}

		private class Factories : DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
			DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IDockOutlineFactory,
			DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneSplitterControlFactory,
			DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockWindowFactory,
			DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory,
			DockPanelExtender.IWindowSplitterControlFactory
		{
			public AutoHideStripBase CreateAutoHideStrip(DockPanel panel)
			{
				return new AutoHideStrip(panel);
			}

			public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel)
			{
				return new AutoHideWindow(panel);
			}

			public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler)
			{
				return new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
			}

			public DockOutlineBase CreateDockOutline()
			{
				return new Outline();
			}

			public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane)
			{
				return new PaneCaption(pane);
			}

			public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane)
			{
				return new DockPane.SplitterControlBase(pane);
			}

			public DockPaneStripBase CreateDockPaneStrip(DockPane pane)
			{
				return new PaneStrip(pane);
			}

			public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState)
			{
				return new PlainDockWindow(dockPanel, dockState);
			}

			public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme)
			{
				return null;
			}

			public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme)
			{
				return null;
			}

			public SplitterBase CreateSplitterControl(ISplitterHost host)
			{
				return new WindowSplitter(host);
			}
		}

		private class PlainDockWindow : DockWindow
		{
			public PlainDockWindow(DockPanel dockPanel, DockState dockState)
				: base(dockPanel, dockState)
			{
				UseSystemColours(this);
			}
		}

		/// <summary>
		/// The splitter stands on the side facing the documents; the active pane fills the rest
		/// and the other panes on that edge take no room.
		/// </summary>
		private class AutoHideWindow : DockPanel.AutoHideWindowControl
		{
			public AutoHideWindow(DockPanel panel)
				: base(panel)
			{
				UseSystemColours(this);
			}

			protected override void OnLayout(LayoutEventArgs levent)
			{
				if (DockState == DockState.DockLeftAutoHide)
					m_splitter.Dock = DockStyle.Right;
				else if (DockState == DockState.DockRightAutoHide)
					m_splitter.Dock = DockStyle.Left;
				else if (DockState == DockState.DockTopAutoHide)
					m_splitter.Dock = DockStyle.Bottom;
				else if (DockState == DockState.DockBottomAutoHide)
					m_splitter.Dock = DockStyle.Top;
				foreach (Control control in Controls)
				{
					DockPane pane = control as DockPane;
					if (pane == null)
						continue;
					pane.Bounds = pane == ActivePane ? DisplayingRectangle : Rectangle.Empty;
				}
				base.OnLayout(levent);
			}
		}

		private class WindowSplitter : SplitterBase
		{
			private ISplitterHost host;

			public WindowSplitter(ISplitterHost host)
			{
				this.host = host;
			}

			protected override int SplitterSize
			{
				get { return host.DockPanel.Theme.Measures.SplitterSize; }
			}

			protected override void StartDrag()
			{
				host.DockPanel.BeginDrag(host, ((Control)host).RectangleToScreen(Bounds));
			}
		}

		private class Outline : DockOutlineBase
		{
			protected override void OnShow()
			{
			}

			protected override void OnClose()
			{
			}
		}

		/// <summary>
		/// Panes and their contents take the system colours, whatever colours the panel has.
		/// </summary>
		private static void UseSystemColours(Control control)
		{
			control.BackColor = SystemColors.Control;
			control.ForeColor = SystemColors.ControlText;
		}

		private static void DrawTab(Graphics g, Rectangle bounds, string text, Font font, bool active, bool vertical)
		{
			g.FillRectangle(active ? SystemBrushes.Window : SystemBrushes.Control, bounds);
			g.DrawRectangle(SystemPens.ControlDark, bounds);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;
			if (!vertical)
			{
				g.DrawString(text, font, SystemBrushes.ControlText, bounds, format);
				return;
			}
			// Written top to bottom: turned a quarter round about the tab's top right corner.
			GraphicsState state = g.Save();
			g.TranslateTransform(bounds.Right, bounds.Top);
			g.RotateTransform(90);
			g.DrawString(text, font, SystemBrushes.ControlText, new RectangleF(0, 0, bounds.Height, bounds.Width), format);
			g.Restore(state);
		}

		/// <summary>
		/// One tab per content, side by side, each as wide as its TabText; the active one is light.
		/// </summary>
		private class PaneStrip : DockPaneStripBase
		{
			public PaneStrip(DockPane pane)
				: base(pane)
			{
				SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			}

			protected override int MeasureHeight()
			{
				return Font.Height + 8;
			}

			protected override void EnsureTabVisible(IDockContent content)
			{
			}

			public override GraphicsPath GetOutline(int index)
			{
				GraphicsPath path = new GraphicsPath();
				path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
				return path;
			}

			protected override Rectangle GetTabBounds(Tab tab)
			{
				int x = 0;
				foreach (Tab other in Tabs)
				{
					int width = TextRenderer.MeasureText(other.Content.DockHandler.TabText ?? "", Font).Width + 16;
					if (other == tab)
						return new Rectangle(x, 0, width, Height - 1);
					x += width;
				}
				return Rectangle.Empty;
			}

			protected override int HitTest(Point point)
			{
				for (int i = 0; i < Tabs.Count; i++)
				{
					if (GetTabBounds(Tabs[i]).Contains(point))
						return i;
				}
				return -1;
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				e.Graphics.Clear(SystemColors.Control);
				foreach (Tab tab in Tabs)
				{
					DrawTab(e.Graphics, GetTabBounds(tab), tab.Content.DockHandler.TabText, Font, DockPane.ActiveContent == tab.Content, false);
				}
			}

			protected override void OnRefreshChanges()
			{
				Invalidate();
			}
		}

		private class PaneCaption : DockPaneCaptionBase
		{
			public PaneCaption(DockPane pane)
				: base(pane)
			{
				SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			}

			protected override int MeasureHeight()
			{
				return Font.Height + 6;
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				e.Graphics.Clear(DockPane.IsActivated ? SystemColors.ActiveCaption : SystemColors.InactiveCaption);
				TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle, SystemColors.ActiveCaptionText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
			}

			protected override void OnRefreshChanges()
			{
				Invalidate();
			}
		}

		/// <summary>
		/// A tab for every auto-hidden content, laid one after another along the edge it hides on.
		/// </summary>
		private class AutoHideStrip : AutoHideStripBase
		{
			private static readonly DockState[] edges = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide, DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

			public AutoHideStrip(DockPanel panel)
				: base(panel)
			{
				SetStyle(ControlStyles.ResizeRedraw, true);
			}

			/// <summary>
			/// The strip spans the whole panel and Mono does not clip it to its Region, so it is
			/// kept under every other window of the panel; its tabs lie outside the dock area.
			/// </summary>
			protected override void OnParentChanged(EventArgs e)
			{
				base.OnParentChanged(e);
				if (Parent == null)
					return;
				SendToBack();
				Parent.ControlAdded += delegate { SendToBack(); };
			}

			protected override int MeasureHeight()
			{
				return Font.Height + 8;
			}

			private static bool IsVertical(DockState state)
			{
				return state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
			}

			protected override Rectangle GetTabBounds(Tab tab)
			{
				foreach (DockState state in edges)
				{
					Rectangle strip = GetTabStripRectangle(state);
					int position = 0;
					foreach (Pane pane in GetPanes(state))
					{
						foreach (Tab other in pane.AutoHideTabs)
						{
							int length = TextRenderer.MeasureText(other.Content.DockHandler.TabText ?? "", Font).Width + 16;
							if (other.Content == tab.Content)
							{
								return IsVertical(state)
									? new Rectangle(strip.X, strip.Y + position, strip.Width - 1, length)
									: new Rectangle(strip.X + position, strip.Y, length, strip.Height - 1);
							}
							position += length;
						}
					}
				}
				return Rectangle.Empty;
			}

			protected override IDockContent HitTest(Point point)
			{
				foreach (DockState state in edges)
				{
					foreach (Pane pane in GetPanes(state))
					{
						foreach (Tab tab in pane.AutoHideTabs)
						{
							if (GetTabBounds(tab).Contains(point))
								return tab.Content;
						}
					}
				}
				return null;
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);
				foreach (DockState state in edges)
				{
					e.Graphics.FillRectangle(SystemBrushes.ControlLight, GetTabStripRectangle(state));
					foreach (Pane pane in GetPanes(state))
					{
						foreach (Tab tab in pane.AutoHideTabs)
						{
							DrawTab(e.Graphics, GetTabBounds(tab), tab.Content.DockHandler.TabText, Font, DockPanel.ActiveAutoHideContent == tab.Content, IsVertical(state));
						}
					}
				}
			}

			protected override void OnRefreshChanges()
			{
				Invalidate();
			}
		}
	}
}
