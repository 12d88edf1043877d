/*
 * Builds a parcel-summary view model whose ItemSource lists rows that pair an icon with a value.
 * The nested Builder gathers optional counts, a currency-to-amount dictionary and extra rows
 * through chained setters. Create then turns them into items in a fixed order: deliver, retrieve,
 * cash count, currency amounts, then extras. Icons come from an IDrawableHelper resolved from the
 * MvvmCross IoC container, so the container must be ready before Create builds any count or
 * currency row.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using MvvmCross.ViewModels;
using System.Drawing;
using LANTATRA.Mobile.Core.Enums;
using LANTATRA.Mobile.Core.Interface;
using MvvmCross;

namespace LANTATRA.Mobile.Core.ViewModels
{
    public class SyntheseColis : MvxViewModel
    {
        public ObservableCollection<SyntheseColisItem> ItemSource { get; set; }

        public class SyntheseColisItem
        {
            public int Ressource { get; set; }
            
            public string Value { get; set; }

            public Color LabelColor { get; set; }

            /// <summary>
            /// Default grey label colour; rows built by Create set their own colour, while rows
            /// passed to Add keep whatever colour they were given.
            /// </summary>
            public SyntheseColisItem()
            {
                LabelColor = MvxCompatColor.ParseHexString("#757575");
            }
        }

        public class Builder
        {
            /// <summary>
            /// -1 means "not set", because Create adds the matching row only when the value is 0 or
            /// more, so a count of zero is still shown.
            /// </summary>
            private int _toDeliver = -1;
            private int _toRetrieve = -1;
            private int _toGetCash = -1;
            
            /// <summary>
            /// Each entry becomes a row showing the amount with two decimals followed by its key: a
            /// value of 12.5 under key X shows as "12.50 X", with the decimal separator following
            /// the current culture.
            /// </summary>
            private Dictionary<string, double> _cashDic;

            /// <summary>
            /// Rows from Add, appended after all generated rows in the order they were added.
            /// </summary>
            readonly List<SyntheseColisItem> _extras = new List<SyntheseColisItem>();

            private IDrawableHelper _drawableHelper;

            public Builder ToDeliver(int val)
            {
                _toDeliver = val;
                return this;
            }

            public Builder ToRetrieve(int val)
            {
                _toRetrieve = val;
                return this;
            }

            public Builder ToCash(int val)
            {
                _toGetCash = val;
                return this;
            }

            public Builder CashDic(Dictionary<string, double> val)
            {
                _cashDic = val;
                return this;
            }
           

            public Builder Add(SyntheseColisItem item)
            {
                _extras.Add(item);
                return this;
            }

            /// <summary>
            /// Resolved on first access and then cached; never resolved if Create has only extras
            /// to add.
            /// </summary>
            private IDrawableHelper DrawableHelper => _drawableHelper ?? (_drawableHelper = Mvx.IoCProvider.Resolve<IDrawableHelper>());

            public SyntheseColis Create()
            {
                List<SyntheseColisItem> list = new List<SyntheseColisItem>();

                if (_toDeliver > -1)
                {
                    list.Add(new SyntheseColisItem
                    {
                        Ressource = DrawableHelper.GetDrawable(DrawableCategory.SyntheseColis, SyntheseColisType.ToDeliver),
                        Value = _toDeliver.ToString(),
                        LabelColor = MvxCompatColor.ParseHexString("#069638")
                    });
                }

                if (_toRetrieve > -1)
                {
                    list.Add(new SyntheseColisItem
                    {
                        Ressource = DrawableHelper.GetDrawable(DrawableCategory.SyntheseColis, SyntheseColisType.ToRetrieve),
                        Value = _toRetrieve.ToString(),
                        LabelColor = MvxCompatColor.ParseHexString("#C8272B")
                    });
                }

                if (_toGetCash > -1)
                {
                    list.Add(new SyntheseColisItem
                    {
                        Ressource = DrawableHelper.GetDrawable(DrawableCategory.SyntheseColis, SyntheseColisType.Cost),
                        Value = _toGetCash.ToString(),
                        LabelColor = MvxCompatColor.ParseHexString("#F07F1A")
                    });
                }

                // dic pour livraison mono devises
                if (_cashDic != null && _cashDic.Count == 1 && _toDeliver > -1)
                {
                    // A single-entry dictionary is shown only when a delivery count was set. A
                    // single entry without ToDeliver, or several entries with ToDeliver, adds no
                    // currency row.
                    foreach (KeyValuePair<string, double> kv in _cashDic)
                    {
                        list.Add(new SyntheseColisItem
                        {
                            Ressource = DrawableHelper.GetDrawable(DrawableCategory.SyntheseColis, SyntheseColisType.Cost),
                            Value = $"{kv.Value:0.00} {kv.Key}",
                            LabelColor = MvxCompatColor.ParseHexString("#F07F1A")
                        });
                    }
                }

                // dic pour enlevement multi devises
                if (_cashDic != null && _cashDic.Count > 1 && _toDeliver == -1)
                {
                    // Several currencies are listed only when ToDeliver was never set, with one
                    // row per entry in dictionary enumeration order.
                    foreach (KeyValuePair<string, double> kv in _cashDic)
                    {
                        list.Add(new SyntheseColisItem
                        {
                            Ressource = DrawableHelper.GetDrawable(DrawableCategory.SyntheseColis, SyntheseColisType.Cost),
                            Value = $"{kv.Value:0.00} {kv.Key}",
                            LabelColor = MvxCompatColor.ParseHexString("#F07F1A")
                        });
                    }
                }

                list.AddRange(_extras);

                // _extras is not cleared, so calling Create again on the same builder repeats the
                // same extra rows.
                return new SyntheseColis { ItemSource = new ObservableCollection<SyntheseColisItem>(list) };
            }
        }
    }
}
