/*
 * Resolves an Android drawable resource id from a category and a loosely typed selector.
 * GetDrawable routes each category to a resolver, and each resolver tests the selector's runtime
 * type before choosing. They differ on unexpected input. The boolean resolvers fall back to their
 * inactive image, and Langage and Message have defaults. Common, CashOnDelivery and GetDrawable
 * itself throw NotSupportedException. HeaderLogo, SyntheseColisSelector and PointMenu catch every
 * exception, log it and return a fixed fallback.
 */
using LANTATRA.Mobile.Core.Common;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using System;

namespace LANTATRA.Mobile.Droid.DependencyService
{
	public partial class DrawableHelper : IDrawableHelper
	{
		/// <summary>
		/// A category without a case here ends in NotSupportedException.
		/// </summary>
		public int GetDrawable(DrawableCategory category, object selector)
		{
			switch (category)
			{
				case Core.Enums.DrawableCategory.HeaderLogo:
					return HeaderLogo(selector);
				case Core.Enums.DrawableCategory.SyntheseColis:
					return SyntheseColisSelector(selector);
				case Core.Enums.DrawableCategory.PointMenu:
					return PointMenu(selector);
				case Core.Enums.DrawableCategory.Message:
					return Message(selector);
				case Core.Enums.DrawableCategory.CashOnDelivery:
					return CashOnDelivery(selector);
				case Core.Enums.DrawableCategory.Site:
					return Site(selector);
				case Core.Enums.DrawableCategory.Langage:
					return Langage(selector);
				case Core.Enums.DrawableCategory.Common:
					return Common(selector);
				case Core.Enums.DrawableCategory.SwitchAssocBackgroud:
					return SwitchAssocBackgroud(selector);
				case Core.Enums.DrawableCategory.LinearAssoc:
					return LinearAssoc(selector);
				case Core.Enums.DrawableCategory.SwitchEventBackgroud:
					return SwitchEventBackgroud(selector);
				case Core.Enums.DrawableCategory.LinearEvent:
					return LinearEvent(selector);
				case Core.Enums.DrawableCategory.Radio:
					return Radio(selector);
				case Core.Enums.DrawableCategory.CheckBox:
					return CheckBox(selector);
				case Core.Enums.DrawableCategory.Thu:
					return Thu(selector);
				case Core.Enums.DrawableCategory.Thu2:
					return Thu2(selector);
                case Core.Enums.DrawableCategory.ChkAtEnd:
                    return ChkAtEnd(selector);
				case Core.Enums.DrawableCategory.Editable:
					return Editable(selector);
				default:
					throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Only a boxed true selects the highlighted border; false, null or any other type gives
		/// the plain border. Unlike the other resolvers this one is public.
		/// </summary>
		public int Editable(object selector)
		{
			if (selector is bool isActive && isActive)
			{
				return Resource.Drawable.modif_border_maj;
			}

			return Resource.Drawable.modif_border;
		}

		/// <summary>
		/// As with Editable, anything but a boxed true yields the inactive radio image.
		/// </summary>
		private int Radio(object selector)
		{
			if (selector is bool isActive && isActive)
			{
				return Resource.Drawable.radiocheck_actif;
			}

			return Resource.Drawable.radiocheck_inactif;
		}

		/// <summary>
		/// Anything but a boxed true yields the inactive checkbox image.
		/// </summary>
		private int CheckBox(object selector)
		{
			if (selector is bool isActive && isActive)
			{
				return Resource.Drawable.checkbox_actif;
			}

			return Resource.Drawable.checkbox_inactif;
		}

        /// <summary>
        /// Anything but a boxed true yields chkatend_inactif.
        /// </summary>
        private int ChkAtEnd(object selector)
        {
            if (selector is bool isActive && isActive)
            {
                return Resource.Drawable.chkatend;
            }

            return Resource.Drawable.chkatend_inactif;
        }

        /// <summary>
        /// There is no fallback here: a selector that is not a CommonDrawable, or a value without a
        /// case below, throws NotSupportedException out through GetDrawable.
        /// </summary>
        private int Common(object selector)
        {
            if (selector is CommonDrawable common)
            {
                switch (common)
                {
                    case Core.Enums.CommonDrawable.Site:
                        return Resource.Drawable.site;
                    case Core.Enums.CommonDrawable.Client:
                        return Resource.Drawable.client;
                    case Core.Enums.CommonDrawable.Contact:
                        return Resource.Drawable.contact;
                    case Core.Enums.CommonDrawable.Gears:
                        return Resource.Drawable.gears;
                    case Core.Enums.CommonDrawable.Sync:
                        return Resource.Drawable.Synchro;
                    case Core.Enums.CommonDrawable.Help:
                        return Resource.Drawable.help;
                }
            }
            throw new NotSupportedException();
        }
        /// <summary>
        /// A selector that is not a LangageType, or a language without a case, falls back to
        /// francflag, a resource other than the franceflag returned for FR.
        /// </summary>
        private int Langage(object selector)
        {
            if (selector is LangageType langage)
            {
                switch (langage)
                {
                    case Core.Common.LangageType.FR:
                        return Resource.Drawable.franceflag;
                    case Core.Common.LangageType.EN:
                        return Resource.Drawable.ukflag;
                    case Core.Common.LangageType.DE:
                        return Resource.Drawable.germanyflag;
                    case Core.Common.LangageType.NL:
                        return Resource.Drawable.netherlandsflag;
                    case Core.Common.LangageType.Czech:
                        return Resource.Drawable.czechrepublicflag;
                    case Core.Common.LangageType.Slovak:
                        return Resource.Drawable.slovakiaflag;
                    case Core.Common.LangageType.Arabic:
                        return Resource.Drawable.arabicflag;
                    case Core.Common.LangageType.Greek:
                        return Resource.Drawable.greeceflag;
                    case Core.Common.LangageType.PT:
                        return Resource.Drawable.portugalflag;
                    case Core.Common.LangageType.ES:
                        return Resource.Drawable.spainflag;
                    case Core.Common.LangageType.Italian:
                        return Resource.Drawable.italyflag;
                }
            }
            return Resource.Drawable.francflag;
        }

        /// <summary>
        /// A boxed true picks sitas; false, null or any other type picks sit, the image PointMenu
        /// also returns for its Site flag.
        /// </summary>
        private int Site(object selector)
        {
            if (selector is bool assoc && assoc)
            {
                return Resource.Drawable.sitas;
            }
            else
            {
                return Resource.Drawable.sit;
            }
        }

        /// <summary>
        /// The selector is ignored; Thu and Thu2 return the same refresh animation resource.
        /// </summary>
        private int Thu(object selector)
        {

            return Resource.Drawable.refr_anim;
           
        }
        private int Thu2(object selector)
        {
            return Resource.Drawable.refr_anim;
           
        }

        /// <summary>
        /// A non-bool selector, including null, throws NotSupportedException instead of falling
        /// back.
        /// </summary>
        private int CashOnDelivery(object selector)
        {
            if (selector is bool isAvailable)
            {
                if (isAvailable)
                {
                    return Resource.Drawable.cod_available;
                }
                else
                {
                    return Resource.Drawable.cod_not_available;
                }
            }
            throw new NotSupportedException();
        }

        /// <summary>
        /// Read, UnRead and Urgent have their own images; any other value, a non-MessageType
        /// selector or null gets the unread message image.
        /// </summary>
        private int Message(object selector)
        {
            if (selector is MessageType message)
            {
                switch (message)
                {
                    case MessageType.Read:
                        return Resource.Drawable.messageread;
                    case MessageType.UnRead:
                        return Resource.Drawable.message;
                    case MessageType.Urgent:
                        return Resource.Drawable.alert;
                    default:
                        return Resource.Drawable.message;
                }
            }
            return Resource.Drawable.message;
        }

        /// <summary>
        /// Every failure path, including the throw for an unknown or non-HeaderLogoType selector,
        /// is caught below, so the caller always receives a resource id.
        /// </summary>
        private int HeaderLogo(object selector)
        {
            try
            {
                if (selector is HeaderLogoType logoType)
                {
                    switch (logoType)
                    {
                        // Default and Messagerie both map to LogoEmpty, the same image returned as
                        // the error fallback.
                        case HeaderLogoType.Default:
                            return Resource.Drawable.LogoEmpty;
                        case HeaderLogoType.Authentification:
                            return Resource.Drawable.Checkbox;
                        case HeaderLogoType.Point:
                            return Resource.Drawable.Geoloc;
                        case HeaderLogoType.Intervenant:
                            return Resource.Drawable.Livraison;
                        case HeaderLogoType.SyntheseColis_Correspondance:
                            return Resource.Drawable.Object;
                        case HeaderLogoType.Journey:
                            return Resource.Drawable.Parcel;
                        case HeaderLogoType.Cash:
                            return Resource.Drawable.CoDModPay;
						case HeaderLogoType.Message:
							return Resource.Drawable.message;
						case HeaderLogoType.TPA:
							return Resource.Drawable.TPA;
                        case HeaderLogoType.Messagerie:
                            return Resource.Drawable.LogoEmpty;
                    }
                }

                // Thrown only to reach the catch block, which logs and returns LogoEmpty.
                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                Logger.LogHelper.Error("ERR", ex, "Erreur dans l'affichage du logo d'entête");
                return Resource.Drawable.LogoEmpty;
            }

        }

        private int SyntheseColisSelector(object selector)
        {
            try
            {
                // Only Tournee, AffretementRealise and Manifest are handled. Other values and
                // other selector types throw inside the try and end as LogoEmpty after logging.
                if (selector is SyntheseColisType synthese)
                {
                    switch (synthese)
                    {
                        case SyntheseColisType.Tournee:
                            return Resource.Drawable.Synthese_Livraison_Enlevement_Correspondance;
                        case SyntheseColisType.AffretementRealise:
                            return Resource.Drawable.Synthese_Affretement;

                        case SyntheseColisType.Manifest:
                            return Resource.Drawable.Synthese_Manifest;
                        default:
                            throw new NotSupportedException();
                    }
                }

                throw new NotSupportedException();
            }
            catch (Exception ex)
            {
                Logger.LogHelper.Error("ERR", ex, "Erreur dans l'affichage du logo de synthèse");
                return Resource.Drawable.LogoEmpty;
            }

        }

        /// <summary>
        /// Treats the selector as a set of flags and returns the image of the first flag found in
        /// the order below, so the order sets the priority; OpeningScan | Loading gives
        /// OpeningScan.
        /// </summary>
        private int PointMenu(object selector)
        {
            try
            {
                if (selector is PointMenuValue point)
                {
                    if (point.HasFlag(PointMenuValue.OpeningScan))
                    {
                        return Resource.Drawable.OpeningScan;
                    }
                    if (point.HasFlag(PointMenuValue.ClosingScan))
                    {
                        return Resource.Drawable.ClosingScan;
                    }
                    if (point.HasFlag(PointMenuValue.Loading))
                    {
                        return Resource.Drawable.Loading;
                    }
                    if (point.HasFlag(PointMenuValue.ReverseLoading))
                    {
                        return Resource.Drawable.ReverseLoading;
                    }
                    if (point.HasFlag(PointMenuValue.Register))
                    {
                        return Resource.Drawable.Parcel;
                    }
                    // Send and RouteSelection share the send image.
                    if (point.HasFlag(PointMenuValue.Send) || point.HasFlag(PointMenuValue.RouteSelection))
                    {
                        return Resource.Drawable.send;
                    }
                    if (point.HasFlag(PointMenuValue.Resynchronize))
                    {
                        return Resource.Drawable.Synchro;
                    }
                    if (point.HasFlag(PointMenuValue.Threshold))
                    {
                        return Resource.Drawable.Threshold;
                    }
                    if (point.HasFlag(PointMenuValue.CodToSubscribe))
                    {
                        return Resource.Drawable.Manifest;
                    }
                    if (point.HasFlag(PointMenuValue.CoDModPay_CB))
                    {
                        return Resource.Drawable.CB_Icon;
                    }
                    if (point.HasFlag(PointMenuValue.CashPayment))
                    {
                        return Resource.Drawable.Cash_Icon;
                    }
                    if (point.HasFlag(PointMenuValue.ClosureOfRoute))
                    {
                        return Resource.Drawable.Validation_Fin_Tournee;
                    }
                    if (point.HasFlag(PointMenuValue.Site))
                    {
                        return Resource.Drawable.sit;
                    }
                    // A flags value matching none of the checks, a non-PointMenuValue selector and
                    // any caught exception all give OpeningScan.
                    return Resource.Drawable.OpeningScan;
                }
                return Resource.Drawable.OpeningScan;
            }
            catch (Exception ex)
            {
                Logger.LogHelper.Error("ERR", ex, "Error while getting drawable for menu point");
                return Resource.Drawable.OpeningScan;
            }


        }
    }

}
