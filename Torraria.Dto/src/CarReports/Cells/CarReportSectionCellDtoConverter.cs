/*
 * Turns a report cell's JSON object into the concrete cell DTO that its "car_report_cell_type"
 * value picks. The whole object is loaded first, so the type field can sit anywhere among its
 * properties. Its type value is then looked up in a fixed table of DTO classes. An instance of the
 * class is created and filled from the same JSON. Writing is not handled here.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Torraria.Dto.CarReports.Cells
{
    /// <summary>
    /// Reads a report cell as the concrete cell DTO that its "car_report_cell_type" names, since
    /// the cell base class is abstract. Writing is left to the default serializer.
    /// </summary>
    public class CarReportSectionCellDtoConverter : JsonConverter
    {
        /// <summary>
        /// Several cell types share one DTO class, e.g. ImageCell, ThumbImageAndTextCell and
        /// TextImageCell all become CarReportImageCellDto. A type missing from this table makes
        /// ReadJson return null for that cell.
        /// </summary>
        private static readonly Dictionary<CarReportCellType, Type> CellTypes = new Dictionary<CarReportCellType, Type>
        {
            { CarReportCellType.BooleanCell, typeof(CarReportBooleanCellDto) },
            { CarReportCellType.BorderCell, typeof(CarReportBorderCellDto) },
            { CarReportCellType.DateCell, typeof(CarReportDateCellDto) },
            { CarReportCellType.Dual, typeof(CarReportDualCellDto) },
            { CarReportCellType.DualMultiLineCell, typeof(CarReportDualCellDto) },
            { CarReportCellType.HistoryCell, typeof(CarReportHistoryCellDto) },
            { CarReportCellType.IconListCell, typeof(CarReportIconListCellDto) },
            { CarReportCellType.ImageCell, typeof(CarReportImageCellDto) },
            { CarReportCellType.ThumbImageAndTextCell, typeof(CarReportImageCellDto) },
            { CarReportCellType.TextImageCell, typeof(CarReportImageCellDto) },
            { CarReportCellType.LinkButtonCell, typeof(CarReportLinkButtonCellDto) },
            { CarReportCellType.LinkTextButtonCell, typeof(CarReportLinkButtonCellDto) },
            { CarReportCellType.ImageAndLinkButtonCell, typeof(CarReportLinkButtonCellDto) },
            { CarReportCellType.GreenLinkButtonCell, typeof(CarReportLinkButtonCellDto) },
            { CarReportCellType.ModalCell, typeof(CarReportModalCellDto) },
            { CarReportCellType.MultipleKeyValuesCell, typeof(CarReportMultipleKeyValuesCellDto) },
            { CarReportCellType.MultipleTextValuesCell, typeof(CarReportMultipleTextValuesCellDto) },
            { CarReportCellType.NamedCellCollectionsCell, typeof(CarReportNamedCellCollectionsCellDto) },
            { CarReportCellType.CarReportNumberedListCell, typeof(CarReportNumberedListCellDto) },
            { CarReportCellType.OdometerHistory, typeof(CarReportOdometerHistoryCellDto) },
            { CarReportCellType.PeriodCell, typeof(CarReportPeriodCellDto) },
            { CarReportCellType.ProductButtonCell, typeof(CarReportProductButtonCellDto) },
            { CarReportCellType.ProductButtonWithLabelCell, typeof(CarReportProductButtonCellDto) },
            { CarReportCellType.ProductButtonGreenCell, typeof(CarReportProductButtonCellDto) },
            { CarReportCellType.AppRatingCell, typeof(CarReportRatingCellDto) },
            { CarReportCellType.FeatureRatingCell, typeof(CarReportRatingCellDto) },
            { CarReportCellType.SubHeaderCell, typeof(CarReportSubHeaderCellDto) },
            { CarReportCellType.EnergyLabelCell, typeof(CarReportTextCellDto) },
            { CarReportCellType.MultilineCell, typeof(CarReportTextCellDto) },
            { CarReportCellType.TextCell, typeof(CarReportTextCellDto) },
        };

        /// <summary>
        /// False, so the serializer writes cells with its default handling and WriteJson is never
        /// called.
        /// </summary>
        public override bool CanWrite => false;

        /// <summary>
        /// Matches the base cell type and every class derived from it.
        /// </summary>
        public override bool CanConvert(Type objectType) => typeof(CarReportSectionCellDto).IsAssignableFrom(objectType);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null cell stays null.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            // Loading the object moves the reader past the whole cell, so the type field can be
            // read before any DTO exists.
            var cell = JObject.Load(reader);
            // A cell with no type field gives null here; the serializer's own settings decide how
            // the enum value is parsed.
            var cellType = cell["car_report_cell_type"]?.ToObject<CarReportCellType>(serializer);
            if (cellType == null || !CellTypes.TryGetValue(cellType.Value, out var type))
            {
                return null;
            }

            // A class with a parameterless constructor sets its own type, e.g.
            // CarReportNumberedListCellDto. Otherwise the constructor is given the parsed cell
            // type, so a shared class knows which of its kinds it is.
            var result = type.GetConstructor(Type.EmptyTypes) != null
                ? Activator.CreateInstance(type)
                : Activator.CreateInstance(type, cellType.Value);
            // Populate reads from a fresh reader over the loaded object, because the original
            // reader is already past it.
            serializer.Populate(cell.CreateReader(), result);
            return result;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}
