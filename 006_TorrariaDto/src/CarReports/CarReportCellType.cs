namespace Torraria.Dto.CarReports
{
    public enum CarReportCellType : uint
    {
        AppRatingCell = 0,
        BooleanCell = 1,
        DateCell = 2,
        Dual = 3,
        DualMultiLineCell = 4,
        EnergyLabelCell = 5,
        FeatureRatingCell = 6,
        HistoryCell = 7,
        IconListCell = 8,
        ImageCell = 9,
        ImageAndLinkButtonCell = 10,
        LinkButtonCell = 11,
        LinkTextButtonCell = 12,
        ModalCell = 13,
        MultilineCell = 14,
        MultipleKeyValuesCell = 15,
        MultipleTextValuesCell = 16,
        NamedCellCollectionsCell = 17,
        NumberedListCell = 18,
        PeriodCell = 19,
        ProductButtonCell = 20,
        ProductButtonWithLabelCell = 21,
        SubHeaderCell = 22,
        TextCell = 23,
        BorderCell = 24,
        GreenLinkButtonCell = 25,
        ThumbImageAndTextCell = 26,
        ProductButtonGreenCell = 27,
        OdometerHistory = 28,
        TextImageCell = 29,

        /// <summary>
        /// Set apart at 500, leaving 30 to 499 free for further ordinary cell kinds.
        /// </summary>
        AppReviewCell = 500
    }
}
