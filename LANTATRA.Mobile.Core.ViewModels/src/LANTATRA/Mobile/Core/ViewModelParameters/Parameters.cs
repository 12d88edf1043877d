/*
 * Holds header settings for the trip screens: which logo to show, its background colour as a hex
 * string, and the trip type. The abstract base carries the three properties, and each concrete
 * parameter only presets the logo and colour in its constructor. TripType is never preset here, so
 * it keeps its default value unless the caller sets it before navigating.
 */
using System;

using wDock = LANTATRA.WSCalls.Dock.ralrovik;
using wOBC = LANTATRA.WSCalls.OBC.ralrovik;

namespace LANTATRA.Mobile.Core.ViewModelParameters
{
    /// <summary>
    /// Base parameter to show trip details
    /// </summary>
    /// <typeparam name="GenericTrip">Generic type of trip information</typeparam>
    public abstract class BaseGetTripParameter<GenericTrip>
    {
        #region Properties


        /// <summary>
        /// Logo to display
        /// </summary>
        public Core.Enums.HeaderLogoType HeaderLogo { get; set; }

        /// <summary>
        /// Color of Logo Background in #hhhhhh
        /// </summary>
        public string HeaderLogoColor { get; set; }


        /// <summary>
        /// Type of trip to display
        /// </summary>
        public Enums.ETripType TripType { get; set; }
        #endregion
    }

    /// <summary>
    /// Parameter to show the details of a journey
    /// </summary>
    public class GetTripJourneyParameter : BaseGetTripParameter<wOBC.TripMissions>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetTripJourneyParameter()
        {
            // Same logo and colour that ConfirmDepartureViewModel hard-codes for its toolbar, so
            // the journey screens and the departure screen share one header look.
            HeaderLogo = Core.Enums.HeaderLogoType.Journey;
            HeaderLogoColor = Common.Colors.Green;
        }
    }

    /// <summary>
    /// Parameter to show the details of a trip "Start Loading"
    /// </summary>
    public class GetTripLoadParameter : BaseGetTripParameter<wDock.TripInfo>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetTripLoadParameter()
        {
            // The loading and unloading parameters differ only in the order of the two icons and
            // in the hex colour.
            HeaderLogo = Core.Enums.HeaderLogoType.Load;
            HeaderLogoColor = Common.Colors.Violet;
        }
    }

    /// <summary>
    /// Parameter to show the details of a trip "Start Unloading"
    /// </summary>
    public class GetTripUnloadParameter : BaseGetTripParameter<wDock.TripInfo>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetTripUnloadParameter()
        {
            HeaderLogo = Core.Enums.HeaderLogoType.Unload;
            HeaderLogoColor = Common.Colors.Rose;
        }
    }

    /// <summary>
    /// Colis et opérations du voyage à charger ou décharger, par destinataire
    /// </summary>
    public class ParcelListParameter
    {
        public System.Collections.Generic.Dictionary<string, Model.ConsigneeWithParcel> Consignees { get; set; }
    }

}
