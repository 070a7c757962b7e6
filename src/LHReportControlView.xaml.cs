/*
 * Builds a measurement-result report from a FlexReport definition embedded in the assembly and
 * shows it in the viewer `fv`. The control can also print the report, export it to PDF and page
 * through it. Report_Data is the main entry point. It loads a fresh report, sets its language
 * texts, and positions the header, top block and detail columns from page settings held by the
 * main window. It then sets the right edge, fills texts and charts, binds the detail rows and
 * restores the zoom. The flags m_busy and m_throw stop the viewer's own property-change events
 * from writing zoom or page state back to the main window while the control is changing them
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using C1.WPF;
using C1.WPF.FlexViewer;
using C1.WPF.FlexReport;
using C1.WPF.Document;
using C1.WPF.Document.Export;
using System.Drawing.Imaging;
using System.Printing;
using System.IO;
using System.Reflection;
using System.Drawing.Printing;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Media;

namespace LH_WelviNor_Main
{
	public partial class LHReportControlView : UserControl
	{
		/// <summary>
		/// Manifest resource name of the report definition; both InitReportList and LoadReportList
		/// open this stream.
		/// </summary>
		private const string FLXR = "LH_WelviNor.Resources.Result_Layout.flxr";
		/// <summary>
		/// Horizontal gap used in two places: between the two columns of the top block, and as the
		/// right margin when Set_Layout_Terminus clamps the widest content.
		/// </summary>
		private const double MARGIN_RIGHT = 200;
		/// <summary>
		/// Scale factor applied to every configured size and margin to convert it into report
		/// layout units.
		/// </summary>
		private const double MM_I = 56.69291338582678;

		/// <summary>
		/// Indexed by the orientation setting returned by Get_Paper_Condition_All, so 0 gives
		/// portrait and 1 gives landscape.
		/// </summary>
		private OrientationEnum[] DIR = new OrientationEnum[]
		{
			OrientationEnum.Portrait,
			OrientationEnum.Landscape
		};
		/// <summary>
		/// Indexed by the paper setting from Get_Paper_Condition_All, so the order must follow that
		/// setting's numbering.
		/// </summary>
		private PageMediaSizeName[] MEDIA = new PageMediaSizeName[]
		{
			PageMediaSizeName.Unknown,
			PageMediaSizeName.ISOA3,
			PageMediaSizeName.ISOA4,
			PageMediaSizeName.NorthAmerica11x17,
			PageMediaSizeName.NorthAmerica9x11
		};
		/// <summary>
		/// Read by Head_Layout through the CONST_LAYOUT_HEAD.L_IMAGE, L_NAME and L_PAGE indices, so
		/// entries must stay in that order.
		/// </summary>
		private string[] LAYOUT_HEAD = new string[]
		{
			"Field_Mivorio_Head",
			"LabelCtl_R_ResNo_Head",
			"LabelCtl_R_PageNo_Head"
		};
		private string[] LAYOUT_TOP_HEAD = new string[]
		{
			"Field_Mivorio_Top",
			"LabelCtl_R_ResNo_Top",
			"LabelCtl_R_PageNo_Top"
		};
		/// <summary>
		/// Title and value field pairs for the top block; Set_Layout_Top reads the first eight
		/// rows, and row i is shown only when bit i of the top slide mask is set.
		/// </summary>
		private string[,] LAYOUT_TOP_FIELD = new string[,]
		{
			{ "LabelCtl_T_ResNo", "LabelCtl_R_ResNo" },
			{ "LabelCtl_T_ResMake", "LabelCtl_R_ResMake" },
			{ "LabelCtl_T_ResWork", "LabelCtl_R_ResWork" },
			{ "LabelCtl_T_ResSerial", "LabelCtl_R_ResSerial" },
			{ "LabelCtl_T_ResMan", "LabelCtl_R_ResMan" },
			{ "LabelCtl_T_ResMachine", "LabelCtl_R_ResMachine" },
			{ "LabelCtl_T_ResMSerial", "LabelCtl_R_ResMSerial" },
			{ "LabelCtl_T_ResVersion", "LabelCtl_R_ResVersion" },
			{ "", "" }
		};
		/// <summary>
		/// Fields right-aligned to the final content width in Set_Layout_Terminus.
		/// </summary>
		private string[] LAYOUT_PAGE_RIGHT = new string[]
		{
			"LabelCtl_R_ResNo_Top",
			"LabelCtl_R_PageNo_Top",
			"LabelCtl_R_ResNo_Head",
			"LabelCtl_R_PageNo_Head"
		};
		private string[] LAYOUT_PAGE_WIDTH_1 = new string[]
		{
			"LabelCtl_T_Title_Top"
		};
		private string[] LAYOUT_PAGE_WIDTH_2 = new string[]
		{
			"LabelCtl_R_PageNo_Bottom"
		};
		private string LAYOUT_TOP_TITLE_TOP = "LabelCtl_T_Title_Top";
		private string LAYOUT_TOP_JUDGE_M = "LabelCtl_R_Judge";
		private string LAYOUT_TOP_JUDGE_S = "LabelCtl_R_ResOkNg";
		private string LAYOUT_TOP_PAGE_BOTTOM = "LabelCtl_R_PageNo_Bottom";

		private string LAYOUT_PARAG_TYPE_L = "LineCtl_R_DataType";
		private string LAYOUT_PARAG_TYPE_T = "LabelCtl_T_DataType";
		private string[] LAYOUT_TOP_REMARK = new string[]
		{
			"LabelCtl_T_ResRemark",
			"LabelCtl_R_ResRemark",
		};
		/// <summary>
		/// Parallel by index with LAYOUT_PARAG_R_FIELD, LAYOUT_PARAG_ID_F, LANGUAGE_PARAG_ID and
		/// the width and code arrays in Set_Layout_Parag; the date title appears twice because date
		/// and time share one title.
		/// </summary>
		private string[] LAYOUT_PARAG_T_FIELD = new string[]
		{
			"LabelCtl_T_DataSerial",
			"LabelCtl_T_DataNo",
			"LabelCtl_T_DataDate",
			"LabelCtl_T_DataDate",
			"LabelCtl_T_DataType",
			"LabelCtl_T_DataLabel",
			"LabelCtl_T_DataAbs",
			"LabelCtl_T_DataItem",
			"LabelCtl_T_DataValue",
			"LabelCtl_T_DataUnit",
			"LabelCtl_T_DataJudge",
			"LabelCtl_T_DataDesign",
			"LabelCtl_T_DataTolUp",
			"LabelCtl_T_DataTolDown",
			"LabelCtl_T_DataDiff",
			"LabelCtl_T_DataLimitUp",
			"LabelCtl_T_DataLimitDown",
		};
		/// <summary>
		/// Value fields for each detail column; depending on the spec flag, a name is used as is or
		/// with suffixes _0 to _2 appended.
		/// </summary>
		private string[] LAYOUT_PARAG_R_FIELD = new string[]
		{
			"LabelCtl_R_DataSerial",
			"LabelCtl_R_DataNo",
			"LabelCtl_R_DataDateDate",
			"LabelCtl_R_DataDateTime",
			"FieldCtl_R_DataType",
			"LabelCtl_R_DataLabel",
			"LabelCtl_R_DataAbs",
			"LabelCtl_R_DataItem",
			"LabelCtl_R_DataValue",
			"LabelCtl_R_DataUnit",
			"LabelCtl_R_DataJudge",
			"LabelCtl_R_DataDesign",
			"LabelCtl_R_DataTolUp",
			"LabelCtl_R_DataTolDown",
			"LabelCtl_R_DataDiff",
			"LabelCtl_R_DataLimitUp",
			"LabelCtl_R_DataLimitDown",
		};
		/// <summary>
		/// Per-column layout flags: one column gives the bit number tested in the column filter
		/// mask, another gives the spec flag, and column 1 multiplies the width when advancing. A 0
		/// in column 1 (date, upper tolerance, upper limit) keeps the next entry with the same grid
		/// code at the same left position, so each pair stacks.
		/// </summary>
		private int[,] LAYOUT_PARAG_ID_F = new int[,]
		{
			{ 0, 1, 0 },
			{ 1, 1, 0 },
			{ 2, 0, 0 },
			{ 2, 1, 0 },
			{ 3, 1, 1 },
			{ 4, 1, 2 },
			{ 5, 1, 2 },
			{ 6, 1, 0 },
			{ 7, 1, 0 },
			{ 8, 1, 0 },
			{ 9, 1, 0 },
			{ 10, 1, 0 },
			{ 11, 0, 0 },
			{ 11, 1, 0 },
			{ 12, 1, 0 },
			{ 13, 0, 0 },
			{ 13, 1, 0 }
		};
		private string[] TEXT_TOP_HEAD = new string[]
		{
			"Field_Mivorio_Top",
			"LabelCtl_R_ResNo_Top"
		};
		private string[] TEXT_TOP_FIELD = new string[]
		{
			"LabelCtl_R_ResNo",
			"LabelCtl_R_ResMake",
			"LabelCtl_R_ResWork",
			"LabelCtl_R_ResSerial",
			"LabelCtl_R_ResMan",
			"LabelCtl_R_ResMachine",
			"LabelCtl_R_ResMSerial",
			"LabelCtl_R_ResVersion",
			"LabelCtl_R_ResRemark"
		};
		private string[] TEXT_HEAD_HEAD = new string[]
		{
			"Field_Mivorio_Head",
			"LabelCtl_R_ResNo_Head"
		};
		/// <summary>
		/// Data source names for the two footer charts, indexed the same way as FOOT_CHART_CHART
		/// and m_data.
		/// </summary>
		private string[] FOOT_CHART_NAME = new string[]
		{
			"Chart(VT)",
			"Chart(F)"
		};
		private string[] FOOT_CHART_CHART = new string[]
		{
			"Field_Chart_VT",
			"Field_Chart_F"
		};
		private string[] LANGUAGE_HEAD_STR = new string[]
		{
			"LabelCtl_T_Title_Top"
		};
		/// <summary>
		/// Language table row numbers, parallel to LANGUAGE_HEAD_STR.
		/// </summary>
		private int[] LANGUAGE_HEAD_ID = new int[]
		{
			(int)LANGUAGE_DATA_REP.LANG_HEDDER_TITLE
		};
		private string[] LANGUAGE_TOP_STR = new string[]
		{
			"LabelCtl_T_ResNo",
			"LabelCtl_T_ResMake",
			"LabelCtl_T_ResWork",
			"LabelCtl_T_ResSerial",
			"LabelCtl_T_ResMan",
			"LabelCtl_T_ResMachine",
			"LabelCtl_T_ResMSerial",
			"LabelCtl_T_ResVersion",
			"LabelCtl_T_ResRemark"
		};
		/// <summary>
		/// Language table row numbers, parallel to LANGUAGE_TOP_STR by index.
		/// </summary>
		private int[] LANGUAGE_TOP_ID = new int[]
		{
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_SERNO,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_RESULT_MAKE,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_RESULT_WORK,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_MAN,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_RESULT_MAN,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_RESULT_MACHINE,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_MILLING,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_MILLING_NO,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_RESULT_REMARK
		};
		private int[] LANGUAGE_PARAG_ID = new int[]
		{
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_SERIAL,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_NO,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_DATE,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_DATE,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_DATA_TYPE,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_DATA_LABEL,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_ABSOLUTE,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_DATA_ITEM,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_MEAS_VALUE,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_UNIT,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_DATA_JUDGE,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_MEAS_DESIGN,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_TOLERANCE_UP,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_TOLERANCE_DOWN,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_DATA_DIFFE,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_LIMIT_UP,
			(int)LH_WelviNor_Constant.CONST_LANGUAGE.P_LB_LIMIT_DOWN
		};
		/// <summary>
		/// Each row maps a stored zoom setting to a viewer zoom mode; settings not listed fall back
		/// to FlexViewerZoomMode.None in Get_View_Ratio.
		/// </summary>
		private int[,] ZOOM_MODE = new int[,]
		{
			{ (int)LH_WelviNor_Constant.CONST_ZOOM_RATIO.Z_PAGE, (int)FlexViewerZoomMode.Page },
			{ (int)LH_WelviNor_Constant.CONST_ZOOM_RATIO.Z_WIDTH, (int)FlexViewerZoomMode.PageWidth }
		};

		/// <summary>
		/// Recreated on every Report_Data call, so Report_Pdf and the print methods only work after
		/// a report has been built.
		/// </summary>
		private C1FlexReport _flexReport;
		/// <summary>
		/// One point list per footer chart; Init allocates the lists once, and Set_Foot_Chart
		/// clears and refills them before binding them as chart recordsets.
		/// </summary>
		private List<DATA_ITEM>[] m_data = new List<DATA_ITEM>[(int)CONST_APP.DIM];

		/// <summary>
		/// True while this control is changing the viewer itself; Changed ignores events during
		/// that time.
		/// </summary>
		private bool m_busy = false;
		/// <summary>
		/// Set after a forced re-zoom so that the next zoom change event is not saved as a user
		/// zoom.
		/// </summary>
		private bool m_throw = false;
		/// <summary>
		/// Stays empty; bound as the detail recordset when there are no rows or no columns are
		/// selected, so the report prints without detail lines.
		/// </summary>
		private ObservableCollection<RESULT_REP> m_rep = new ObservableCollection<RESULT_REP>();
		/// <summary>
		/// Name of the report inside the definition file; InitReportList sets it in the constructor
		/// before any load.
		/// </summary>
		private string m_reports;
		/// <summary>
		/// Taken when the field is initialized, so the application's main window must already exist
		/// and be a MainWindow when this control is constructed.
		/// </summary>
		private MainWindow m_main = (MainWindow)Application.Current.MainWindow;

		public LHReportControlView()
		{
			InitializeComponent();
			Init_Pre();
		}

		/// <summary>
		/// Viewer property-change handler; the cast below throws if the arguments are not
		/// PropertyChangedEventArgs.
		/// </summary>
		private void Changed(object sender, EventArgs e)
		{
			if (m_busy)
				return;
			Set_Change((PropertyChangedEventArgs)e);
		}

		/// <summary>
		/// The order matters. The report must be loaded before any field is touched. The top and
		/// detail layouts return their right edges to Set_Layout_Terminus. Set_Foot_Chart switches
		/// DataSourceName to the chart sources, so Set_Text_Parag must run afterwards to bind
		/// "Main" last.
		/// </summary>
		public unsafe void Report_Data(ObservableCollection<RESULT_REP> rep, bool init)
		{
			m_busy = true;

			// Captured before the viewer gets a new document so that a refresh (init false) can
			// return to the same page.
			int page = Get_Page_Current();

			int col = m_main.Get_Filter_Condition_All();
			STRUCT_APP.CONFIG_APP_REP_PAGE* prep = m_main.Get_Sel_Pos_All();

			_flexReport = new C1FlexReport();

			LoadReportList(prep);

			Set_Language_Head();
			Set_Language_Top();

			Set_Layout_Head();

			double head_width;
			Set_Layout_Top(rep, prep, &head_width);

			double parag_width;
			Set_Layout_Parag(rep, prep, col, &parag_width);

			Set_Layout_Terminus(head_width, parag_width);

			Set_Text_Head();
			Set_Text_Top(rep);
			Clear_Foot_Chart();
			Set_Foot_Chart();
			Set_Text_Parag(rep, col);

			Report_Zoom();
			// Blocks until rendering ends and stores the zoom factor the viewer settled on.
			Wait_Completed();
			
			if (!init)
				Set_Page_Current(page);

			m_busy = false;
		}
		/// <summary>
		/// Reapplies the stored zoom without rebuilding; m_throw makes the first zoom event after
		/// m_busy is cleared skip the write-back.
		/// </summary>
		public void Report_Zoom_All()
		{
			m_busy = true;

			Report_Zoom();
			Wait_Completed();

			m_throw = true;

			m_busy = false;
		}
		/// <summary>
		/// Prints straight to the configured printer; if looking up that queue throws for any
		/// reason, the print dialog is shown instead.
		/// </summary>
		public void Report_Print()
		{
			bool dlg = false;
			C1PrintOptions po = new C1PrintOptions();
			po.PrintJobName = "LH_WelviNor";
			using (LocalPrintServer server = new LocalPrintServer())
			{
				try
				{
					po.PrintQueue = server.GetPrintQueue(m_main.m_rep_meas.other.printer);
				}
				catch
				{
					dlg = true;
				}

				if (dlg)
					Report_Print_Dlg();
				else
					using (po.PrintQueue)
						Report_Print_Flex(po);
			}
		}
		/// <summary>
		/// Renders into the PDF filter, then exports through it to the given path.
		/// </summary>
		public void Report_Pdf(string path)
		{
			PdfFilter pdf_filter = new PdfFilter();
			pdf_filter.FileName = path;
			_flexReport.RenderToFilter(pdf_filter);
			_flexReport.Export(pdf_filter);
		}

		public void Page_First()
		{
			fv.PageNumber = 1;
		}
		public void Page_Previous()
		{
			fv.PageNumber = fv.PageNumber - 1;
		}
		public void Page_Next()
		{
			fv.PageNumber = fv.PageNumber + 1;
		}
		public void Page_Last()
		{
			fv.PageNumber = fv.PageCount;
		}
		/// <summary>
		/// Page numbers below 1 are clamped to the first page; the other page methods pass values
		/// to the viewer unchecked.
		/// </summary>
		public void Page_Text(int page)
		{
			fv.PageNumber = page > 0 ? page : 1;
		}

		public int Get_Page_Count()
		{
			return fv.PageCount;
		}
		public int Get_Page_Current()
		{
			return fv.PageNumber;
		}
		public void Set_Page_Current(int page)
		{
			fv.PageNumber = page;
		}

		///////////////

		private void Report_Print_Dlg()
		{
			// The dialog opens with the whole report as the page range.
			PrintDialog dlg = new PrintDialog();
			dlg.UserPageRangeEnabled = true;
			dlg.PageRangeSelection = PageRangeSelection.UserPages;
			dlg.PageRange = new PageRange(1, _flexReport.PageCount);
			dlg.MinPage = 1;
			dlg.MaxPage = (uint)_flexReport.PageCount;

			// ShowDialog returns a nullable bool; a cancelled or null result converts to false and
			// printing stops.
			if (!Convert.ToBoolean(dlg.ShowDialog()))
				return;

			C1PrintOptions po = new C1PrintOptions();

			po.PrintQueue = dlg.PrintQueue;
			po.PrintTicket = dlg.PrintTicket;
			// A page range is applied only when the user kept the user-pages selection; otherwise
			// the whole report prints.
			if (dlg.PageRangeSelection == PageRangeSelection.UserPages)
				po.OutputRange = new OutputRange(dlg.PageRange.PageFrom, dlg.PageRange.PageTo);

			_flexReport.Render();
			_flexReport.Print(po);
		}
		private void Report_Print_Flex(C1PrintOptions po)
		{
			// Starts from the queue's default ticket. If no supported media size matches the
			// report's paper size, the ticket keeps its default size.
			po.PrintTicket = po.PrintQueue.DefaultPrintTicket;

			PrintCapabilities printCapabilities = po.PrintQueue.GetPrintCapabilities();
			foreach (PageMediaSize page in printCapabilities.PageMediaSizeCapability)
			{
				PageMediaSizeName? name = page.PageMediaSizeName;
				PageMediaSizeName? paper = _flexReport.Layout.PaperSize;
				if (name == paper)
				{
					po.PrintTicket.PageMediaSize = page;
					break;
				}
			}
			switch (_flexReport.Layout.Orientation)
			{
				case OrientationEnum.Portrait:
					po.PrintTicket.PageOrientation = PageOrientation.Portrait;
					break;
				case OrientationEnum.Landscape:
					po.PrintTicket.PageOrientation = PageOrientation.Landscape;
					break;
			}

			_flexReport.Render();
			_flexReport.Print(po);
		}

		///////////////

		private void Set_Change(PropertyChangedEventArgs e)
		{
			// Zoom changes are saved as zoom state; any other viewer property change asks the main
			// window to refresh its page display.
			if (e.PropertyName == "ZoomFactor" || e.PropertyName == "ZoomMode")
				Update_Zoom_All();
			else
				m_main.Update_Report_Page();
		}

		///////////////

		private unsafe void LoadReportList(STRUCT_APP.CONFIG_APP_REP_PAGE* pos)
		{
			// Loads the report named m_reports from the embedded definition into the newly created
			// report object.
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			using (Stream myStream = myAssembly.GetManifestResourceStream(FLXR))
				_flexReport.Load(myStream, m_reports);

			// Paper and margins are set before the report is handed to the viewer.
			Set_Paper_Condition(pos);

			fv.DocumentSource = _flexReport;
		}
		private unsafe void Set_Paper_Condition(STRUCT_APP.CONFIG_APP_REP_PAGE* pos)
		{
			int paper;
			int direc;
			// Both values are used as array indices below, so a value outside DIR or MEDIA throws
			// IndexOutOfRangeException.
			m_main.Get_Paper_Condition_All(&paper, &direc);

			_flexReport.Layout.PaperSize = MEDIA[paper];
			_flexReport.Layout.Orientation = DIR[direc];

			// Only the top, bottom and left margins are set here; the right side is limited
			// through MARGIN_RIGHT in Set_Layout_Terminus.
			_flexReport.Layout.MarginTop = pos->margin.top * MM_I;
			_flexReport.Layout.MarginBottom = pos->margin.bottom * MM_I;
			_flexReport.Layout.MarginLeft = pos->margin.left * MM_I;
		}

		///////////////

		private void Set_Layout_Head()
		{
			// The page header's first subsection height is the height of the stacked header block.
			int size = Head_Layout(LAYOUT_HEAD);
			_flexReport.Sections.PageHeader.SubSections.ElementAt(0).Height = size;
		}
		/// <summary>
		/// Lays out the top block as a two-column grid of title and value pairs and returns its
		/// rightmost edge through head.
		/// </summary>
		private unsafe void Set_Layout_Top(ObservableCollection<RESULT_REP> rep, STRUCT_APP.CONFIG_APP_REP_PAGE* pos, double* head)
		{
			TextField tff, tfr;
			int i;
			int slide = m_main.m_rep_meas.top.slide;
			int blank = 0;

			double height_o = pos->other.height_o * MM_I;
			double height_r = pos->other.height_r * MM_I;

			double width_t = pos->other.width_t * MM_I;
			double width_d = pos->other.width_d * MM_I;

			// The title starts 145 below the header block that Head_Layout stacks.
			double top = Head_Layout(LAYOUT_TOP_HEAD) + 145;
			double measure = width_t + width_d;
			double remark = measure + MARGIN_RIGHT;
			// Row 0 of width is the left column (title at 0, value at width_t); row 1 is the right
			// column. With width_t 1000 and width_d 2000, measure is 3000, the right column's
			// title sits at 3200 and its value at 4200, and remark then becomes 6200, the block's
			// right edge.
			double[,] width = new double[,] { { 0, width_t }, { remark, remark + width_t } };
			remark += measure;

			/////

			// Title_Top

			bool flag;

			tff = (TextField)_flexReport.Fields[LAYOUT_TOP_TITLE_TOP];

			tff.Left = pos->other.title * MM_I;

			tff.Top = top;
			top += tff.Height + 145;

			*head = tff.Right;

			/////

			for (i = 0; i < 8; i++)
			{
				tff = (TextField)_flexReport.Fields[LAYOUT_TOP_FIELD[i, 0]];
				tfr = (TextField)_flexReport.Fields[LAYOUT_TOP_FIELD[i, 1]];

				// Visible pairs fill the left cell, then the right cell; top moves down one row
				// only after the right cell is filled.
				if (flag = Convert.ToBoolean(slide & 1 << i))
				{
					tff.Left = width[blank, 0];
					tff.Width = width_t;

					tfr.Left = width[blank, 1];
					tfr.Width = width_d;

					if (*head < tfr.Right)
						*head = tfr.Right;

					blank++;

					tff.Top = top;
					tff.Height = height_o;

					tfr.Top = top;
					tfr.Height = height_o;

					if (blank == 2)
					{
						blank = 0;
						top += height_o;
					}
				}

				tff.Visible = tfr.Visible = flag;
			}
			// An odd number of visible pairs leaves a half-filled row, which still needs its
			// height.
			if (blank == 1)
				top += height_o;

			/////

			tff = (TextField)_flexReport.Fields[LAYOUT_TOP_REMARK[0]];
			tfr = (TextField)_flexReport.Fields[LAYOUT_TOP_REMARK[1]];

			// The remark row spans from the title column to the block's right edge.
			if (flag = Convert.ToBoolean(slide & (int)LH_WelviNor_Constant.CONST_SLIDE_CHECK.S_RESULT_REMARK))
			{
				tff.Width = width_t;

				tfr.Left = width_t;
				tfr.Width = remark - width_t;

				tff.Top = top;
				tff.Height = height_r;

				tfr.Top = top;
				tfr.Height = height_r;
				
				top += height_r;

				if (*head < tfr.Right)
					*head = tfr.Right;
			}
			tff.Visible = tfr.Visible = flag;

			/////

			if (rep != null)
			{
				// The judgement pair is placed only when there are result rows and at least one GO
				// or NG count; each field is right-aligned to the block's right edge.
				if (Convert.ToBoolean(rep.Count) &&
					(Convert.ToBoolean(m_main.m_meas.go) || Convert.ToBoolean(m_main.m_meas.ng)))
				{
					tff = (TextField)_flexReport.Fields[LAYOUT_TOP_JUDGE_M];

					tff.Top = top;
					top += tff.Height;

					tff.Left = remark - tff.Width;

					tff = (TextField)_flexReport.Fields[LAYOUT_TOP_JUDGE_S];

					tff.Top = top;
					top += tff.Height;

					tff.Left = remark - tff.Width;

					if (*head < tff.Right)
						*head = tff.Right;
				}
			}

			/////

			// The 145 of padding matches the gap above the title. The first subsection holds this
			// block; the column titles follow in the next one.
			_flexReport.Sections.Header.SubSections.ElementAt(0).Height = top + 145;
		}
		/// <summary>
		/// Places each detail column from left to right in the order of its configured grid index.
		/// Columns hidden by the filter get zero width instead of being hidden. The method then
		/// draws outer borders and returns the right edge through parag.
		/// </summary>
		private unsafe void Set_Layout_Parag(ObservableCollection<RESULT_REP> rep, STRUCT_APP.CONFIG_APP_REP_PAGE* pos1, int col, double* parag)
		{
			int i, j, k;
			string s;
			TextField tft, tfr;
			ImageField ifr;
			ShapeField shf;
			DataTable dt = m_main.m_dt[(int)LH_WelviNor_Constant.CONST_POS.L_TEXT];
			string key = m_main.Get_Lang_Key();
			double[] parag_r_width = new double[]
			{
				pos1->sel.serial * MM_I,
				pos1->sel.no * MM_I,
				pos1->sel.datee * MM_I,
				pos1->sel.datee * MM_I,
				pos1->sel.type * MM_I,
				pos1->sel.label * MM_I,
				pos1->sel.abs * MM_I,
				pos1->sel.item * MM_I,
				pos1->sel.value * MM_I,
				pos1->sel.unit * MM_I,
				pos1->sel.judge * MM_I,
				pos1->sel.design * MM_I,
				pos1->sel.tol * MM_I,
				pos1->sel.tol * MM_I,
				pos1->sel.diff * MM_I,
				pos1->sel.limit * MM_I,
				pos1->sel.limit * MM_I
			};
			int[] parag_r_code = new int[]
			{
				m_main.m_config_app.res.grid.info_0.index,
				m_main.m_config_app.res.grid.info_1.index,
				m_main.m_config_app.res.grid.info_2.index,
				m_main.m_config_app.res.grid.info_2.index,
				m_main.m_config_app.res.grid.info_3.index,
				m_main.m_config_app.res.grid.info_4.index,
				m_main.m_config_app.res.grid.info_5.index,
				m_main.m_config_app.res.grid.info_6.index,
				m_main.m_config_app.res.grid.info_7.index,
				m_main.m_config_app.res.grid.info_8.index,
				m_main.m_config_app.res.grid.info_9.index,
				m_main.m_config_app.res.grid.info_10.index,
				m_main.m_config_app.res.grid.info_11.index,
				m_main.m_config_app.res.grid.info_11.index,
				m_main.m_config_app.res.grid.info_13.index,
				m_main.m_config_app.res.grid.info_14.index,
				m_main.m_config_app.res.grid.info_14.index
			};

			bool col_b, fn, fp;
			// Without result rows every column gets zero width.
			bool cnt_b = ((rep != null) && Convert.ToBoolean(rep.Count));
			double width;
			double left = 0;

			// The outer loop walks grid positions and the inner loop finds entries assigned to
			// each one, so column order follows the configuration, not the array order; an entry
			// whose code never equals a position is left where the template put it.
			for (i = 0; i < LAYOUT_PARAG_T_FIELD.Length; i++) 
			{
				for (j = 0; j < parag_r_code.Length; j++)
				{
					if (parag_r_code[j] != i)
						continue;

					col_b = cnt_b && Convert.ToBoolean(col & 1 << LAYOUT_PARAG_ID_F[j, (int)LH_WelviNor_Constant.CONST_POS.LAY_TYPE]);
					fn = Convert.ToBoolean(LAYOUT_PARAG_ID_F[j, (int)LH_WelviNor_Constant.CONST_POS.LAY_SPEC] == (int)LH_WelviNor_Constant.CONST_LAYOUT_FLAG.F_NAME);
					fp = Convert.ToBoolean(LAYOUT_PARAG_ID_F[j, (int)LH_WelviNor_Constant.CONST_POS.LAY_SPEC] == (int)LH_WelviNor_Constant.CONST_LAYOUT_FLAG.F_PICTURE);

					width = col_b ? parag_r_width[j] : 0;

					// T 필드

					tft = (TextField)_flexReport.Fields[LAYOUT_PARAG_T_FIELD[j]];
					tft.Width = width;
					tft.Left = left;
					tft.Text = dt.Rows[LANGUAGE_PARAG_ID[j]][key].ToString();

					// R 필드

					if (fn)
					{
						s = LAYOUT_PARAG_R_FIELD[j];

						ifr = (ImageField)_flexReport.Fields[s];
						ifr.Width = width;
						ifr.Left = left;
					}
					else if (fp)
					{
						s = LAYOUT_PARAG_R_FIELD[j];

						tfr = (TextField)_flexReport.Fields[s];
						tfr.Width = width;
						tfr.Left = left;
					}
					else
					{
						for (k = 0; k < 3; k++)
						{
							s = LAYOUT_PARAG_R_FIELD[j] + "_" + k;

							tfr = (TextField)_flexReport.Fields[s];
							tfr.Width = width;
							tfr.Left = left;
						}
					}

					// The width is added only when column 1 of LAYOUT_PARAG_ID_F is 1. For
					// example, date and time with width 800 both sit at the same left and together
					// add only 800.
					left += LAYOUT_PARAG_ID_F[j, 1] * width;
				}
			}

			///////

			double parag_left = 1e+308;
			double width_right = 0;
			// Finds the leftmost left and rightmost right among all title fields so the outer
			// borders can be drawn on the columns touching them.
			for (i = 0; i < LAYOUT_PARAG_T_FIELD.Length; i++)
			{
				tft = (TextField)_flexReport.Fields[LAYOUT_PARAG_T_FIELD[i]];
				if (parag_left > tft.Left)
					parag_left = tft.Left;
				if (width_right < tft.Right)
					width_right = tft.Right;
			}

			*parag = width_right;

			// Equal edges mean every column has collapsed to zero width, so no borders are drawn.
			if (parag_left == width_right)
				return;

			for (i = 0; i < LAYOUT_PARAG_T_FIELD.Length; i++)
			{
				fn = Convert.ToBoolean(LAYOUT_PARAG_ID_F[i, (int)LH_WelviNor_Constant.CONST_POS.LAY_SPEC] == (int)LH_WelviNor_Constant.CONST_LAYOUT_FLAG.F_NAME);
				fp = Convert.ToBoolean(LAYOUT_PARAG_ID_F[i, (int)LH_WelviNor_Constant.CONST_POS.LAY_SPEC] == (int)LH_WelviNor_Constant.CONST_LAYOUT_FLAG.F_PICTURE);

				tft = (TextField)_flexReport.Fields[LAYOUT_PARAG_T_FIELD[i]];

				if (tft.Left == parag_left)
				{
					tft.Border.Left.Style = C1.WPF.Document.DashStyle.Solid;

					if (fn)
					{
						s = LAYOUT_PARAG_R_FIELD[i];
						ifr = (ImageField)_flexReport.Fields[s];
						ifr.Border.Left.Style = C1.WPF.Document.DashStyle.Solid;
					}
					else if (fp)
					{
						s = LAYOUT_PARAG_R_FIELD[i];
						tfr = (TextField)_flexReport.Fields[s];
						tfr.Border.Left.Style = C1.WPF.Document.DashStyle.Solid;
					}
					else
					{
						for (j = 0; j < 3; j++)
						{
							s = LAYOUT_PARAG_R_FIELD[i] + "_" + j;
							tfr = (TextField)_flexReport.Fields[s];
							tfr.Border.Left.Style = C1.WPF.Document.DashStyle.Solid;
						}
					}
				}
				if (tft.Right == width_right)
				{
					tft.Border.Right.Style = C1.WPF.Document.DashStyle.Solid;

					if (fn)
					{
						s = LAYOUT_PARAG_R_FIELD[i];
						ifr = (ImageField)_flexReport.Fields[s];
						ifr.Border.Right.Style = C1.WPF.Document.DashStyle.Solid;
					}
					else if (fp)
					{
						s = LAYOUT_PARAG_R_FIELD[i];
						tfr = (TextField)_flexReport.Fields[s];
						tfr.Border.Right.Style = C1.WPF.Document.DashStyle.Solid;
					}
					else
					{
						for (j = 0; j < 3; j++)
						{
							s = LAYOUT_PARAG_R_FIELD[i] + "_" + j;
							tfr = (TextField)_flexReport.Fields[s];
							tfr.Border.Right.Style = C1.WPF.Document.DashStyle.Solid;
						}
					}
				}
			}

			// The type line shape follows the data type title's final position and width.
			shf = (ShapeField)_flexReport.Fields[LAYOUT_PARAG_TYPE_L];
			tfr = (TextField)_flexReport.Fields[LAYOUT_PARAG_TYPE_T];
			shf.Left = tfr.Left;
			shf.Width = tfr.Width;
		}
		/// <summary>
		/// Aligns the right-hand header fields to the wider of the top block and the detail table,
		/// capped at the printable width.
		/// </summary>
		private void Set_Layout_Terminus(double head, double parag)
		{
			int i;

			// Printable width left of the right gap; for example, a page 12000 wide with left
			// margin 1000 gives 10800, so content 11500 wide is capped at 10800.
			double MEA_MAX = _flexReport.Layout.PageSize.Width - _flexReport.Layout.MarginLeft - MARGIN_RIGHT;
			double width = parag > head ? parag : head;
			width = width > MEA_MAX ? MEA_MAX : width;

			TextField tfr;

			for (i = 0; i < LAYOUT_PAGE_RIGHT.Length; i++)
			{
				tfr = (TextField)_flexReport.Fields[LAYOUT_PAGE_RIGHT[i]];
				tfr.Left = width - tfr.Width;
			}

			for (i = 0; i < LAYOUT_PAGE_WIDTH_1.Length; i++)
			{
				tfr = (TextField) _flexReport.Fields[LAYOUT_PAGE_WIDTH_1[i]];
				// The title width uses the uncapped top-block width, not the capped value.
				tfr.Width = head;
			}

			for (i = 0; i < LAYOUT_PAGE_WIDTH_2.Length; i++)
			{
				tfr = (TextField)_flexReport.Fields[LAYOUT_PAGE_WIDTH_2[i]];
				tfr.Width = width;
			}
		}

		///////////////////

		private void Set_Text_Top(ObservableCollection<RESULT_REP> rep)
		{
			string[] tf = new string[]
			{
				m_main.m_rep_meas.top.no,
				m_main.m_rep_meas.top.make,
				m_main.m_rep_meas.top.work,
				m_main.m_rep_meas.top.serial,
				m_main.m_rep_meas.top.man,
				m_main.m_rep_meas.top.machine,
				m_main.m_rep_meas.top.mserial,
				m_main.m_rep_meas.top.version,
				m_main.m_rep_meas.top.remark
			};
			int i;
			string s;
			int make = m_main.m_rep_meas.other.make;
			int slide = m_main.m_rep_meas.top.slide;
			Head_Text(TEXT_TOP_HEAD);

			// Only fields whose bit is set in the top slide mask get text; the rest keep the
			// template text.
			for (i = 0; i < (int)LH_WelviNor_Constant.CONST_ETC.REP_HEAD_NUM; i++)
			{
				if (!Convert.ToBoolean(slide & 1 << i))
					continue;

				s = tf[i];
				// The make field shows the current time instead of the stored text when make is ITEM_NOW.
				if (i == (int)ENUM_APP.REPORT_TOP_F.MAKE && make == (int)LH_WelviNor_Constant.CONST_MAKE.ITEM_NOW)
					s = DateTime.Now.ToString("G");

				TextField tff;
				tff = (TextField)_flexReport.Fields[TEXT_TOP_FIELD[i]];
				tff.Text = s;
			}

			TextField tfr = (TextField)_flexReport.Fields[LAYOUT_TOP_JUDGE_M];
			TextField tfs = (TextField)_flexReport.Fields[LAYOUT_TOP_JUDGE_S];

			bool fg = rep != null && Convert.ToBoolean(rep.Count);
			bool go = Convert.ToBoolean(m_main.m_meas.go);
			bool ng = Convert.ToBoolean(m_main.m_meas.ng);
			if (fg && (go || ng))
			{
				// NG is shown whenever the NG count is nonzero; for example, GO 5 and NG 1 gives
				// "NG" and "GO:5 NG:1".
				tfr.Text = ng ? "NG" : "OK";
				tfs.Text = "GO:" + string.Format("{0:D}", m_main.m_meas.go) + " NG:" + string.Format("{0:D}", m_main.m_meas.ng);
			}
			else
			{
				tfr.Visible = tfs.Visible = false;
			}
		}
		private void Set_Text_Head()
		{
			int slide = m_main.m_rep_meas.head.slide;
			Head_Text(TEXT_HEAD_HEAD);

			// The bottom page text is set only when the bottom-of-page bit is on in the header
			// slide mask.
			if (Convert.ToBoolean(slide & (int)LH_WelviNor_Constant.CONST_SLIDE_CHECK.S_HEAD_BOTTOM))
			{
				TextField tff;
				tff = (TextField)_flexReport.Fields[LAYOUT_TOP_PAGE_BOTTOM];
				tff.Text = m_main.m_rep_meas.other.foot;
			}
		}
		private void Set_Text_Parag(ObservableCollection<RESULT_REP> rep, int col)
		{
			// The empty m_rep is bound when there is no collection or the column mask is zero; an
			// empty but non-null collection is still bound as is.
			bool fg = (rep == null || !Convert.ToBoolean(col));

			_flexReport.DataSourceName = "Main";
			_flexReport.DataSource.Recordset = fg ? m_rep : rep;
		}

		/// <summary>
		/// Hides both charts and the footer so that Set_Foot_Chart shows only the series that have
		/// data.
		/// </summary>
		private void Clear_Foot_Chart()
		{
			for (int i = 0; i < (int)CONST_APP.DIM; i++)
			{
				FlexChartField ffc = (FlexChartField)_flexReport.Fields[FOOT_CHART_CHART[i]];
				ffc.Visible = false;
			}
			_flexReport.Sections.Footer.Visible = false;
		}
		private unsafe void Set_Foot_Chart()
		{
			// Without chart data the footer stays hidden from Clear_Foot_Chart.
			if (m_main.m_vtf_view == null)
				return;

			_flexReport.Sections.Footer.Visible = true;

			int i, j;
			// Counts the series that have points; the count decides chart widths and footer
			// visibility.
			int k = 0;

			double axis_x, min_x, max_x, axis_y, min_y, max_y;
			CSTRING axis_x_s = new CSTRING();
			CSTRING axis_y_s = new CSTRING();
			CSTRING str_y = new CSTRING();

			double[] max = new double[(int)CONST_APP.DIM]
			{
				m_main.m_vtf_view.data[(int)CONST_APP.VT].max,
				m_main.m_vtf_view.data[(int)CONST_APP.F].max
			};
			CONST_APP cst = new CONST_APP();


			for (i = 0; i < (int)CONST_APP.DIM; i++)
			{
				m_data[i].Clear();
				if (Convert.ToBoolean(m_main.m_vtf_view.data[i].data.Count))
				{
					k++;
					for (j = 0; j < m_main.m_vtf_view.data[i].data.Count; j++)
					{
						// Each point carries the series-wide upper and lower limits, with center
						// fixed at 0.
						m_data[i].Add(new DATA_ITEM
						{
							x_pos = m_main.m_vtf_view.data[i].data[j].x,
							center = 0,
							value = m_main.m_vtf_view.data[i].data[j].y,
							up = m_main.m_vtf_view.data[i].up,
							down = m_main.m_vtf_view.data[i].down
						});
					}

					// Binds this chart's points under its own data source name; this changes
					// DataSourceName, which Set_Text_Parag later sets back to "Main".
					_flexReport.DataSourceName = FOOT_CHART_NAME[i];
					_flexReport.DataSource.Recordset = m_data[i];

					if (!Convert.ToBoolean(m_data[i].Count))
						continue;

					// The main window computes the axis ranges, major units, titles and Y format
					// through the pointers and string holders.
					m_main.Get_MajorUnit_All(m_data[i], max, i, &axis_x, &min_x, &max_x, axis_x_s, &axis_y, &min_y, &max_y, axis_y_s, str_y);

					FlexChartField gh = (FlexChartField)_flexReport.Fields[FOOT_CHART_CHART[i]];

					gh.AxisX.MajorUnit = axis_x;
					gh.AxisX.Min = min_x;
					gh.AxisX.Max = max_x;
					gh.AxisX.Title = axis_x_s.str;

					gh.AxisY.Format = str_y.str;
					gh.AxisY.MajorUnit = axis_y;
					gh.AxisY.Min = min_y;
					gh.AxisY.Max = max_y;
					// Two line breaks are appended to the Y title.
					gh.AxisY.Title = axis_y_s.str + "\n\n";

					gh.Visible = true;
				}
			}

			double left = 0;
			// Two charts get 5000 each, side by side at 0 and 5250; a single chart gets 10250
			// starting at 0.
			double width = (k == 2) ? 5000 : 1 * 10000 + 250;

			for (i = 0; i < (int)CONST_APP.DIM; i++)
			{
				if (m_main.m_vtf_view == null)
					continue;
				if (!Convert.ToBoolean(m_main.m_vtf_view.data[i].data.Count))
					continue;

				FlexChartField gh = (FlexChartField)_flexReport.Fields[FOOT_CHART_CHART[i]];

				gh.Left = left;
				gh.Width = width;

				left += width + 250;
			}

			_flexReport.Sections.Footer.Visible=Convert.ToBoolean(k);
		}

		///////////////////

		private int Head_Layout(string[] code)
		{
			// height1 stacks the name and page fields; height2 is the image height. They are
			// alternatives, so the block is as tall as the larger one.
			int height1 = 0;
			int height2 = 0;

			int slide = m_main.m_rep_meas.head.slide;

			TextField tff;
			ImageField iff;

			iff = (ImageField)_flexReport.Fields[code[(int)LH_WelviNor_Constant.CONST_LAYOUT_HEAD.L_IMAGE]];
			iff.Visible = Convert.ToBoolean(slide & (int)LH_WelviNor_Constant.CONST_SLIDE_CHECK.S_HEAD_IMAGE);
			if (iff.Visible)
			{
				iff.Height = 700;
				height2 = 700;
			}

			tff = (TextField)_flexReport.Fields[code[(int)LH_WelviNor_Constant.CONST_LAYOUT_HEAD.L_NAME]];
			tff.Visible = Convert.ToBoolean(slide & (int)LH_WelviNor_Constant.CONST_SLIDE_CHECK.S_HEAD_NAME);
			if (tff.Visible)
			{
				tff.Height = 350;
				tff.Top = height1;

				height1 += 350;
			}

			tff = (TextField)_flexReport.Fields[code[(int)LH_WelviNor_Constant.CONST_LAYOUT_HEAD.L_PAGE]];
			tff.Visible = Convert.ToBoolean(slide & (int)LH_WelviNor_Constant.CONST_SLIDE_CHECK.S_HEAD_PAGE);
			if (tff.Visible)
			{
				tff.Height = 350;
				tff.Top = height1;

				height1 += 350;
			}

			// For example, image plus name plus page gives max(700, 700), and name alone gives
			// 350; H_MARGIN is added in both cases.
			return (height1 > height2 ? height1 : height2) + (int)LH_WelviNor_Constant.CONST_LAYOUT_HEAD.H_MARGIN;
		}
		/// <summary>
		/// Loads the header image and name text; the name field gets the top block's number text.
		/// </summary>
		private void Head_Text(string[] code)
		{
			int slide = m_main.m_rep_meas.head.slide;
			int image = m_main.m_rep_meas.other.image;
			string file = m_main.m_rep_meas.file.image;

			ImageField iff;
			TextField tff;
			iff = (ImageField)_flexReport.Fields[code[(int)LH_WelviNor_Constant.CONST_LAYOUT_HEAD.L_IMAGE]];

			if (Convert.ToBoolean(slide & (int)LH_WelviNor_Constant.CONST_SLIDE_CHECK.S_HEAD_IMAGE))
			{
				// A user image is used only when a non-empty path is set; otherwise the picture
				// keeps the template's content.
				if (image == (int)ENUM_APP.RADIO_IMAGE.USER)
				{
					if (file != null)
					{
						if (file != "")
						{
							iff.Picture = file;
						}
					}
				}
				else
				{
					Assembly myAssembly = Assembly.GetExecutingAssembly();
					// The built-in logo is read in full as bytes from the embedded resource.
					using (Stream myStream = myAssembly.GetManifestResourceStream("LH_WelviNor.Images.Other_Mivorio_O.png"))
					{
						BinaryReader br = new BinaryReader(myStream);
						iff.Picture = br.ReadBytes((int)myStream.Length);
					}
				}
			}
			if (Convert.ToBoolean(slide & (int)LH_WelviNor_Constant.CONST_SLIDE_CHECK.S_HEAD_NAME))
			{
				tff = (TextField)_flexReport.Fields[code[(int)LH_WelviNor_Constant.CONST_LAYOUT_HEAD.L_NAME]];
				tff.Text = m_main.m_rep_meas.top.no;
			}
		}
		/// <summary>
		/// Disables the control and pumps messages until the report stops rendering, then saves the
		/// zoom factor the viewer ended up with into the current zoom setting's slot.
		/// </summary>
		private unsafe void Wait_Completed()
		{
			DO_EVENTS dev = new DO_EVENTS();

			IsEnabled = false;

			while (_flexReport.BusyState != 0)
				dev.DoEvents();

			// The ratio fields are treated as consecutive doubles starting at ratio_0, with
			// other.zoom as the offset; fit-to-page and fit-to-width settings therefore remember
			// their resulting factor.
			fixed (double* pratio = &m_main.m_rep_meas.ratio.ratio_0)
				*(pratio + m_main.m_rep_meas.other.zoom) = fv.ZoomFactor;

			IsEnabled = true;
		}
		/// <summary>
		/// The factor is set before the mode; the mode is None for settings without an entry in
		/// ZOOM_MODE.
		/// </summary>
		private unsafe void Report_Zoom()
		{
			fixed (double* pratio = &m_main.m_rep_meas.ratio.ratio_0)
				fv.ZoomFactor = *(pratio + m_main.m_rep_meas.other.zoom);

			fv.ZoomMode = Get_View_Ratio();
		}
		private FlexViewerZoomMode Get_View_Ratio()
		{
			int i;
			// Length counts every element of the 2-D table, so it is divided by
			// CONST_ETC.ZO_ROW_ITEM to bound the row loop.
			for (i = 0; i < ZOOM_MODE.Length / (int)LH_WelviNor_Constant.CONST_ETC.ZO_ROW_ITEM; i++)
			{
				if (ZOOM_MODE[i, (int)LH_WelviNor_Constant.CONST_POS.ZO_ROW_ITEM] == m_main.m_rep_meas.other.zoom)
					return (FlexViewerZoomMode)ZOOM_MODE[i, (int)LH_WelviNor_Constant.CONST_POS.ZO_ROW_RATIO];
			}
			return FlexViewerZoomMode.None;
		}
		/// <summary>
		/// Skips exactly one update after Report_Zoom_All, then clears the flag whether or not it
		/// skipped.
		/// </summary>
		private void Update_Zoom_All()
		{
			if (!m_throw)
				Update_Zoom();
			m_throw = false;
		}
		/// <summary>
		/// A factor different from the current setting's slot is treated as a manual zoom. For
		/// example, with fit-to-page stored as 0.8 and the viewer now at 1.2, the Z_ZOOM slot
		/// becomes 1.2 and the zoom setting switches to Z_ZOOM.
		/// </summary>
		private unsafe void Update_Zoom()
		{
			double zoom = fv.ZoomFactor;

			fixed (double* pratio = &m_main.m_rep_meas.ratio.ratio_0)
			{
				if (zoom == *(pratio + m_main.m_rep_meas.other.zoom))
					return;

				*(pratio + (int)LH_WelviNor_Constant.CONST_ZOOM_RATIO.Z_ZOOM) = zoom;
				m_main.m_rep_meas.other.zoom = (int)LH_WelviNor_Constant.CONST_ZOOM_RATIO.Z_ZOOM;
			}
			m_main.Update_Report_Ratio();
		}

		///////////////////

		private void Init_Pre()
		{
			// The chart lists must exist before any chart is filled, and m_reports must be set
			// before the first load.
			Init();
			InitReportList();
		}
		private void Init()
		{
			for (int i = 0; i < (int)CONST_APP.DIM; i++)
				m_data[i] = new List<DATA_ITEM>();
		}
		private void Set_Language_Head()
		{
			int i;

			DataTable dt = m_main.m_dt[(int)LH_WelviNor_Constant.CONST_POS.L_TEXT];
			string key = m_main.Get_Lang_Key();

			for (i = 0; i < LANGUAGE_HEAD_STR.Length; i++)
			{
				TextField tff;

				tff = (TextField)_flexReport.Fields[LANGUAGE_HEAD_STR[i]];
				// Text comes from the language table: the row is given by the ID array and the
				// column by the current language key.
				tff.Text = dt.Rows[LANGUAGE_HEAD_ID[i]][key].ToString();
			}
		}
		private void Set_Language_Top()
		{
			int i;

			DataTable dt = m_main.m_dt[(int)LH_WelviNor_Constant.CONST_POS.L_TEXT];
			string key = m_main.Get_Lang_Key();

			for (i = 0; i < LANGUAGE_TOP_STR.Length; i++)
			{
				TextField tff;

				tff = (TextField)_flexReport.Fields[LANGUAGE_TOP_STR[i]];
				tff.Text = dt.Rows[LANGUAGE_TOP_ID[i]][key].ToString();
			}
		}
		/// <summary>
		/// Reads the report names in the definition and keeps the one at CONST_REPORT.REP_RESULT;
		/// the stream is opened separately again for each load.
		/// </summary>
		private void InitReportList()
		{
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			string[] report;
			using (Stream myStream = myAssembly.GetManifestResourceStream(FLXR))
				report = C1FlexReport.GetReportList(myStream);
			m_reports = report[(int)LH_WelviNor_Constant.CONST_REPORT.REP_RESULT];
		}
	}
}
