/*
 * Packs loose carriage and fitting entries of a product list into blister products. A static
 * catalogue defines each blister as one blister product plus the parts and counts it contains. The
 * constructor picks which blisters to use by product id. Update then takes complete part sets out
 * of the list and adds one blister per set, going blister by blister in the order given.
 */
using Gardano;
using Gardano.Models;
using Gardano.Models.Designer.Product;
using Gardano.Business.Product;
using Zendetor.Models.Dictionary.Blister;
using System;
using System.Linq;
using Fitting = Zendetor.Business.Product.ProductHelper.Accessory;

namespace Zendetor.Core
{
    public class BlisterCore
    {
        /// <summary>
        /// This is the shared catalogue of all known blisters, and each instance keeps its own
        /// subset in _blisters. A blister holds the carriages and fittings of one door.
        /// </summary>
        private static BlisterModelCollection Blisters = new BlisterModelCollection
        {
            Blister(Fitting.BlisterBoard18,
                Part(Fitting.GuidingCarriageSimple18BoardLeft, 1), Part(Fitting.GuidingCarriageSimple18BoardRight, 1),
                Part(Fitting.BottomCarriageSimple18Board, 2)),
            Blister(Fitting.BlisterFala,
                Part(Fitting.GuidingCarriageSimple10UnsymetricLeft, 1), Part(Fitting.GuidingCarriageSimple10UnsymetricRight, 1),
                Part(Fitting.BottomCarriageSimple10, 2), Part(Fitting.Tapping63per32, 4)),
            Blister(Fitting.BlisterPolo,
                Part(Fitting.GuidingCarriageSimple10SymetricLeft, 1), Part(Fitting.GuidingCarriageSimple10SymetricRight, 1),
                Part(Fitting.BottomCarriageSimple10, 2), Part(Fitting.Tapping63per32, 4)),
            Blister(Fitting.BlisterFrame18,
                Part(Fitting.GuidingCarriageSimple18FrameLeft, 1), Part(Fitting.GuidingCarriageSimple18FrameRight, 1),
                Part(Fitting.BottomCarriageSimple10, 2), Part(Fitting.Tapping63per32, 4))
        };

        private static Gardano.Models.Designer.Product.ProductModel Part(Guid product, decimal count)
        {
            return new Gardano.Models.Designer.Product.ProductModel { Product = product, Count = count };
        }

        /// <summary>
        /// The params parts are copied into a fresh collection, so each catalogue entry owns its
        /// own part list; the blister product itself always has count 1, which is the amount Update
        /// adds per packed set.
        /// </summary>
        private static BlisterModel Blister(Guid product, params Gardano.Models.Designer.Product.ProductModel[] parts)
        {
            var products = new ProductModelCollection();
            foreach (var part in parts)
                products.Add(part);
            return new BlisterModel { Product = Part(product, 1), Products = products };
        }

        /// <summary>
        /// Blisters this instance packs, in the order of the ids passed to the constructor; Update
        /// tries them in that order, so an earlier blister takes shared parts such as
        /// BottomCarriageSimple10 or Tapping63per32 before a later one.
        /// </summary>
        private BlisterModelCollection _blisters = new BlisterModelCollection();

        public BlisterCore(Guid[] available)
        {
            if (available == null)
            {
                throw new ArgumentNullException("available");
            }

            // Single throws InvalidOperationException when an id matches no catalogue entry; a
            // repeated id adds the same catalogue instance twice.
            foreach (var blister in available.Select(actionA => Blisters.Single(actionB => actionB.Product.Product == actionA)))
            {
                _blisters.Add(blister);
            }
        }

        /// <summary>
        /// Works on the given collection in place and returns it. Example with BlisterBoard18 and
        /// stock Left 2, Right 2, Bottom 4: the first pass leaves 1, 1, 2 and adds the blister with
        /// count 1; the second empties and removes all three and raises the blister to 2; the third
        /// finds Left missing and moves on.
        /// </summary>
        public ProductModelCollection Update(ProductModelCollection products)
        {
            if (products == null)
            {
                throw new ArgumentNullException("products");
            }

            foreach (var blister in _blisters)
            {
                // Each pass packs one set; the loop ends only through the break, once some part is
                // no longer covered.
                while (true)
                {
                    var covered = true;

                    foreach (var product in blister.Products)
                    {
                        // A part is covered by an entry with the same id holding at least the
                        // blister's count; for accessories parsed as ClinToFrame or None the
                        // comparison runs the other way, at most that count.
                        var held = products.Any(match =>
                        {
                            if (match.Product == product.Product)
                            {
                                var value = ProductHelper.ParseProduct(match.Product);

                                if (value == Product.Accessory)
                                {
                                    var accessory = ProductHelper.ParseAccessory(match.Product);

                                    if (accessory == Accessory.ClinToFrame || accessory == Accessory.None)
                                    {
                                        return match.Count <= product.Count;
                                    }
                                }

                                return match.Count >= product.Count;
                            }

                            return false;
                        });

                        if (!held)
                        {
                            covered = false;
                        }
                    }

                    if (!covered)
                    {
                        break;
                    }

                    foreach (var product in blister.Products)
                    {
                        // Single needs exactly one entry per product id; two entries for the same
                        // part pass the Any check above but throw here.
                        var stock = products.Single(match => match.Product == product.Product);

                        stock.Count -= product.Count;
                    }

                    // The index only advances when nothing was removed, so consecutive used-up
                    // entries are all dropped.
                    for (var i = 0; i < products.Count;)
                    {
                        if (products[i].Count <= 0)
                        {
                            products.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                        }
                    }

                    var model = products.SingleOrDefault(action => action.Product == blister.Product.Product);

                    if (model == null)
                    {
                        // A new model is created instead of adding blister.Product itself, so
                        // later increments never change the shared catalogue entry.
                        products.Add(new Gardano.Models.Designer.Product.ProductModel
                        {
                            Product = blister.Product.Product,
                            Count = blister.Product.Count
                        });
                    }
                    else
                    {
                        model.Count += blister.Product.Count;
                    }
                }
            }

            return products;
        }
    }
}
