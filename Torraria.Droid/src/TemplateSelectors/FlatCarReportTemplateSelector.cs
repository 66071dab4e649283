/*
 * Chooses layouts for a flat car report list that mixes whole sections, single section cells and
 * raw layout ids. Cells are looked up by their CarReportCellType in the static
 * CarReportCellTypeMap, which the form and TCO form selectors also read. Sections are looked up by
 * their exact runtime type in a per-instance map. The chosen layout id doubles as the view type,
 * and GetItemLayoutId hands it back unchanged. Anything unmatched throws.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels;
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Dto.CarReports;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using System;
using System.Collections.Generic;

namespace Torraria.Droid.TemplateSelectors
{

    public class FlatCarReportTemplateSelector : MvxTemplateSelector<object>
    {
        /// <summary>
        /// Keyed on the concrete runtime type, so a subclass of a listed section is not found and
        /// the indexer throws KeyNotFoundException. The app review section shares the expandable
        /// section layout.
        /// </summary>
        private Dictionary<Type, int> _sectionTypeMap;
        public FlatCarReportTemplateSelector()
        {
            _sectionTypeMap = new Dictionary<Type, int> {
                {typeof(CarReportExpandableSection), Resource.Layout.cell_carreport_expandable_section},
                {typeof(CarReportHeaderSection), Resource.Layout.cell_carreport_header},
                {typeof(CarReportAdvertSection), Resource.Layout.cell_carreport_advert},
                {typeof(CarReportFooterSection), Resource.Layout.cell_carreport_footer},
                {typeof(CarReportAppReviewSection), Resource.Layout.cell_carreport_expandable_section},
                {typeof(CarReportTorrariaBannerSection), Resource.Layout.cell_carreport_finnikbanner }, };
        }
        /// <summary>
        /// Several cell types share one layout, such as the text, table, badge, button and product
        /// rating layouts, so a layout id does not tell which cell type it came from. A cell type
        /// missing from this map makes the indexer throw KeyNotFoundException for that cell.
        /// Unknown has its own layout, but only when a cell actually carries Unknown.
        /// </summary>
        public static readonly Dictionary<CarReportCellType, int> CarReportCellTypeMap = new Dictionary<CarReportCellType, int>
        {
            {CarReportCellType.VehicleProperty, Resource.Layout.cell_carreportsection_text },
            {CarReportCellType.HeadlineBoldRed, Resource.Layout.cell_carreportsection_text },
            {CarReportCellType.VatInformation, Resource.Layout.cell_carreportsection_text },
            {CarReportCellType.TaxFreeInformation, Resource.Layout.cell_carreportsection_text },
            {CarReportCellType.ValuationRange, Resource.Layout.cell_carreportsection_valuationbar},
            {CarReportCellType.Block, Resource.Layout.cell_carreportsection_block},
            {CarReportCellType.BlockInfo, Resource.Layout.cell_carreportsection_blockinfo},
            {CarReportCellType.HowCalculatedInfo, Resource.Layout.cell_carreportsection_howcalculated},
            {CarReportCellType.FreeCheckBadge, Resource.Layout.cell_carreportsection_badge},
            {CarReportCellType.PdfDocument, Resource.Layout.cell_carreportsection_pdf},
            {CarReportCellType.ShareInfo, Resource.Layout.cell_carreportsection_shareinfo},
            {CarReportCellType.PdfDocumentBatch, Resource.Layout.cell_carreportsection_pdfbatch },
            {CarReportCellType.ScrollableImage, Resource.Layout.cell_carreportsection_scrollimage},
            {CarReportCellType.BulletpointItem, Resource.Layout.cell_carreportsection_bulletpoints},
            {CarReportCellType.Feedback, Resource.Layout.cell_carreportsection_feedback},
            {CarReportCellType.ProductRating, Resource.Layout.cell_carreportsection_productrating},
            {CarReportCellType.PdfUpload, Resource.Layout.cell_carreportsection_pdfupload},
            {CarReportCellType.ImageContainer, Resource.Layout.cell_carreportsection_image},
            {CarReportCellType.DeleteSavedCars, Resource.Layout.cell_carreportsection_deletesaveditems},
            {CarReportCellType.Error, Resource.Layout.cell_carreportsection_error},
            {CarReportCellType.Warning, Resource.Layout.cell_carreportsection_warning},
            {CarReportCellType.Link, Resource.Layout.cell_carreportsection_link},
            {CarReportCellType.Button, Resource.Layout.cell_carreportsection_button},
            {CarReportCellType.Divider, Resource.Layout.cell_carreportsection_divider},
            {CarReportCellType.Table, Resource.Layout.cell_carreportsection_table},
            {CarReportCellType.Chart, Resource.Layout.cell_carreportsection_chart},
            {CarReportCellType.Unknown, Resource.Layout.cell_carreportsection_unknown},
            {CarReportCellType.PremiumCheckBadge, Resource.Layout.cell_carreportsection_badge},
            {CarReportCellType.TextImageContainer, Resource.Layout.cell_carreportsection_textimage },
            // The kinds the report's cell DTOs are read as (CarReportSectionCellDtoConverter) and
            // that a report sends: value rows, history rows, product buttons, the app review stars.
            {CarReportCellType.TextCell, Resource.Layout.cell_carreportsection_text },
            {CarReportCellType.MultilineCell, Resource.Layout.cell_carreportsection_text },
            {CarReportCellType.EnergyLabelCell, Resource.Layout.cell_carreportsection_text },
            {CarReportCellType.HistoryCell, Resource.Layout.cell_carreportsection_table },
            {CarReportCellType.OdometerHistory, Resource.Layout.cell_carreportsection_table },
            {CarReportCellType.ProductButtonCell, Resource.Layout.cell_carreportsection_button },
            {CarReportCellType.AppReview, Resource.Layout.cell_carreportsection_productrating }
        };
        /// <summary>
        /// The view type is already a layout resource id, so it is passed through. RecyclerView
        /// then reuses views only between items that picked the same layout.
        /// </summary>
        public override int GetItemLayoutId(int fromViewType)
        {
            return fromViewType;
        }
        protected override int SelectItemViewType(object forItemObject)
        {
            // Cells are tested before sections, so an object that is both is laid out by its cell
            // type. Example: a cell whose type is HistoryCell returns cell_carreportsection_table.
            if (forItemObject is ICarReportSectionCell sectionCell)
            {
                return CarReportCellTypeMap[sectionCell.CarReportCellType];
            }

            if (forItemObject is ICarReportSection section)
            {
                return _sectionTypeMap[section.GetType()];
            }
            // An int item is returned as its own view type, so the list can carry a layout id
            // directly as an item.
            if (forItemObject is int)
            {
                return (int)forItemObject;
            }

            // A null item fails every is test and also ends here.
            throw new NotSupportedException();
        }
    }
}
