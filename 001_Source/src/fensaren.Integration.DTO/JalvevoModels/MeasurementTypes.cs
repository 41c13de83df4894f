namespace fensaren.Integration.DTO.JalvevoModels
{
    /// <summary>
    /// The measurement types.
    /// </summary>
    public enum MeasurementTypes
    {
        /// <summary>
        /// The active users.
        /// </summary>
        ActiveUsers = 1,

        /// <summary>
        /// The update live forecast.
        /// </summary>
        UpdateLiveForecast,

        /// <summary>
        /// The view live forecast.
        /// </summary>
        ViewLiveForecast,

        /// <summary>
        /// The update labor cockpit schedule.
        /// </summary>
        UpdateLaborCockpitSchedule,

        /// <summary>
        /// The view labor cockpit schedule.
        /// </summary>
        ViewLaborCockpitSchedule,

        /// <summary>
        /// The view pn l.
        /// </summary>
        ViewPnL,

        /// <summary>
        /// The update pn l.
        /// </summary>
        UpdatePnL,

        /// <summary>
        /// The rd correlation.
        /// </summary>
        RDCorrelation,

        /// <summary>
        /// The rd source live forecast accuracy.
        /// </summary>
        RDSourceLiveForecastAccuracy,

        /// <summary>
        /// The sa target alighment percent.
        /// </summary>
        SATargetAlighmentPercent,

        /// <summary>
        /// The sa actual bias percent.
        /// </summary>
        SAActualBiasPercent,

        /// <summary>
        /// The sa actual alighment percent.
        /// </summary>
        SAActualAlighmentPercent = 17,

        /// <summary>
        /// The cd correlation.
        /// </summary>
        CDCorrelation = 12,

        /// <summary>
        /// The cd source forecast accuracy.
        /// </summary>
        CDSourceForecastAccuracy,

        /// <summary>
        /// The pl wi f forecast accuracy percent.
        /// </summary>
        PLWiFForecastAccuracyPercent,

        /// <summary>
        /// The live forecast improvement.
        /// </summary>
        LiveForecastImprovement,

        /// <summary>
        /// The live forecast bias.
        /// </summary>
        LiveForecastBias,

        /// <summary>
        /// The live forecast accuracy.
        /// </summary>
        LiveForecastAccuracy = 18
    }
}
