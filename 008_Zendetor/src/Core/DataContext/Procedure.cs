/*
 * Reads the color, group, product, texture and profile dictionaries from the database through raw
 * SQL, and writes price-list imports and product edits back through LINQ to SQL tables. Each
 * reader runs one query, turns its rows into model objects and returns them in a model collection.
 * The product readers also call GroupGetArray, so each product model points at a shared group
 * instance. The nested Mapper copies the product columns that every product query returns. It also
 * folds the several joined rows of one group into a single profile model. The writers queue
 * inserts, updates or deletes on the tables and commit them with one SubmitChanges call.
 */
namespace Zendetor.Core.DataContext
{
    using Gardano.Models;
    using Gardano.Models.Dictionary;
    using Gardano.Models.Dictionary.Group;
    using Zendetor.Core.DataContext.Result;
    using Zendetor.Core.DataContext.Result.Group;
    using Zendetor.Core.DataContext.Result.Product;
    using Zendetor.Core.DataContext.Table;
    using Zendetor.Core.DataContext.Table.Product;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Linq;

    public static class Procedure
    {
        internal static ColorModelCollection ColorGetArray(DataContext dataContext)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }

            // ExecuteQuery maps each result column to the ColorResult property of the same name,
            // and ToArray runs the query at once.
            var results = dataContext.ExecuteQuery<ColorResult>(@"
            SELECT
	            [t1].[Color],
                [t1].[Parent],
	            [t1].[Name]
            FROM
		        [color] AS [t1]
            ORDER BY
                [t1].[Color]
        ").ToArray();

            var mappings = new ColorModelCollection();
            foreach (var result in results)
            {
                var item = new ColorModel
                {
                    Color = result.Color,
                    Name = result.Name
                };
                // In this table a Parent of 0 means "no parent". Any other value first becomes a
                // stub that carries only the parent's id.
                item.Parent = result.Parent == 0
                    ? (ColorModel)null
                    : new ColorModel { Color = result.Parent };
                mappings.Add(item);
            }

            // The second pass swaps each stub for the real instance in the collection, so the
            // colors form one linked tree. Single throws if the parent id is missing from the
            // table or appears twice.
            foreach (var color in mappings.Where((action) => action.Parent != null))
            {
                color.Parent = mappings.Single((action) => action.Color == color.Parent.Color);
            }

            return mappings;
        }

        internal static GroupModelCollection GroupGetArray(DataContext dataContext)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }

            var results = dataContext.ExecuteQuery<GroupResult>(@"
            SELECT
	            [t1].[Group],
                [t1].[Parent],
	            [t1].[Name]
            FROM
	            [group] AS [t1]
            ORDER BY
                [t1].[Name]
        ").ToArray();

            var mappings = new GroupModelCollection();
            foreach (var result in results)
            {
                var item = new GroupModel
                {
                    Group = result.Group,
                    Name = result.Name
                };
                // Unlike colors, a group's parent is a nullable column, so a missing parent is a
                // null rather than 0.
                item.Parent = !result.Parent.HasValue
                    ? (GroupModel)null
                    : new GroupModel { Group = result.Parent.Value };
                mappings.Add(item);
            }

            // Every group has been created before this loop runs, so a parent that sorts after its
            // child by name is still found. Single throws when the parent row does not exist.
            foreach (var group in mappings)
            {
                if (group.Parent != null)
                {
                    group.Parent = mappings.Single((action) => action.Group == group.Parent.Group);
                }
            }

            return mappings;
        }

        internal static ProfileModelCollection GroupProfileGetArray(DataContext dataContext)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }

            // The inner joins keep only groups that own at least one product with a profile row.
            // The two left joins attach optional group settings. One group yields one row for each
            // product-profile and size-cut pairing. For example, 2 profiled products and 3
            // size-cut rows give 6 rows for that group.
            var records = dataContext.ExecuteQuery<JoinResult>(@"
            SELECT
	            [t1].[Group],
                [t1].[Parent],
	            [t1].[Name],
	            [t3].[Color],
	            [t3].[Length],
	            [t4].[SizeVisible],
	            [t5].[Form],
	            [t5].[SizeCut]
            FROM
		            [group] AS [t1]


	            INNER JOIN [product] AS [t2]
		            ON	(
			            	[t2].[Group] = [t1].[Group]
			            )


	            INNER JOIN [product_profile] AS [t3]
		            ON	(
			            	[t3].[Product] = [t2].[Product]
			            )


	            LEFT JOIN [group_profile] AS [t4]
		            ON	(
			            	[t4].[Group] = [t1].[Group]
			            )


	            LEFT JOIN [group_profile_sizecut] AS [t5]
		            ON	(
			            	[t5].[Group] = [t1].[Group]
			            )
            ORDER BY
                [t1].[Name]
        ").ToArray();

            var results = new ProfileModelCollection();
            // The joined rows are regrouped in memory by group id. Each set of rows, never empty
            // here, is merged into one ProfileModel.
            foreach (var group in records.Select(action => action.Group).Distinct())
            {
                var rows = records.Where((action) => action.Group == group).ToArray();
                var item = new ProfileModel();
                Mapper.GroupProfileMapper(item, rows);
                results.Add(item);
            }

            return results;
        }

        internal static JoinModelCollection GroupJoinGetArray(DataContext dataContext)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }

            // The extra inner join on group_join limits the result to groups that have a join
            // entry. The rows are ordered by that entry's Priority, highest first.
            var records = dataContext.ExecuteQuery<JoinResult>(@"
            SELECT
	            [t1].[Group],
	            [t1].[Name],
	            [t3].[Color],
	            [t3].[Length],
	            [t4].[SizeVisible],
	            [t5].[Form],
	            [t5].[SizeCut],
	            [t6].[Orientation],
	            [t6].[Type]
            FROM
		            [group] AS [t1]


	            INNER JOIN [group_join] AS [t6]
		            ON	(
			            	[t6].[Group] = [t1].[Group]
			            )


	            INNER JOIN [product] AS [t2]
		            ON	(
			            	[t2].[Group] = [t1].[Group]
			            )


	            INNER JOIN [product_profile] AS [t3]
		            ON	(
			            	[t3].[Product] = [t2].[Product]
			            )


	            LEFT JOIN [group_profile] AS [t4]
		            ON	(
			            	[t4].[Group] = [t1].[Group]
			            )


	            LEFT JOIN [group_profile_sizecut] AS [t5]
		            ON	(
			            	[t5].[Group] = [t1].[Group]
			            )
            ORDER BY
                [t6].[Priority] DESC
        ").ToArray();

            var results = new JoinModelCollection();
            foreach (var group in records.Select(action => action.Group).Distinct())
            {
                var rows = records.Where((action) => action.Group == group).ToArray();
                // Orientation and Type are read from the first row of the group only. If a group
                // has several group_join rows, every row after the first still adds to the colors
                // and lengths, but its own orientation and type are ignored.
                var record = rows.First();
                var item = new JoinModel();
                Mapper.GroupProfileMapper(item, rows);

                // The raw column values are cast straight to the enums, so an unknown number
                // becomes an enum value with no name rather than an error.
                item.Orientation = (Gardano.Models.Orientation)record.Orientation;
                item.Type = (Gardano.Models.Join)record.Type;
                results.Add(item);
            }

            return results;
        }

        internal static void PricelistImport(DataContext dataContext, Zendetor.Models.Pricelist.ProductModelCollection products)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }

            if (products == null)
            {
                throw new ArgumentNullException("products");
            }

            // Every product row is loaded and then matched to price-list entries by Code. Products
            // with no match are left unchanged.
            foreach (var product in dataContext.GetTable<ProductTable>())
            {
                var joins = products.Where((action) => action.Code == product.Code);

                // When several entries share a code, each one overwrites the last, so the final
                // entry wins.
                foreach (var join in joins)
                {
                    // SellingPrice follows the suggested price only while DateUpdate is empty.
                    // Once ProductModify has stamped a DateUpdate, the user's own selling price is
                    // kept. For example, a product with no DateUpdate and a new PriceSRP of 12.50
                    // gets 12.50 as both its selling and suggested price.
                    product.SellingPrice = !product.DateUpdate.HasValue ? join.PriceSRP : product.SellingPrice;
                    product.SuggestedSellingPrice = join.PriceSRP;
                    product.DateVersion = join.Pricelist;
                }
            }

            // All the tracked changes are written in one SubmitChanges call.
            dataContext.SubmitChanges();
        }

        internal static void ProductModify(DataContext dataContext, IEnumerable<ProductModel> sources)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }

            var textures = dataContext.GetTable<TextureTable>();
            var products = dataContext.GetTable<ProductTable>();

            // A texture model is also a ProductModel, since ProductMapper accepts it. Textures
            // therefore get their product columns updated here and their Enable flag in the next
            // loop.
            foreach (var source in sources.OfType<ProductModel>())
            {
                // Single throws if a source product no longer exists. SubmitChanges is then never
                // reached, so no earlier edit is saved.
                var product = products.Single(action => action.Product == source.Product);
                product.CodeUser = source.CodeUser;
                product.DateUpdate = source.DateUpdate;
                product.PurchasePrice = source.PricePurchase;
                product.SellingPrice = source.PriceSelling;
            }

            foreach (var source in sources.OfType<Gardano.Models.Dictionary.Product.TextureModel>())
            {
                var texture = textures.Single(action => action.Product == source.Product);
                texture.Enable = source.Enable;
            }

            dataContext.SubmitChanges();
        }

        internal static void ProductTextureRemove(DataContext dataContext, Guid[] identity)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }

            var textures = dataContext.GetTable<TextureTable>();
            var products = dataContext.GetTable<ProductTable>();

            // Each id is looked up on its own with Single, which throws if the texture row is
            // missing.
            foreach (var action in identity.Select(actionA => textures.Single(actionB => actionB.Product == actionA)))
            {
                // The texture deletions are queued before the product deletions, and both are sent
                // in the one SubmitChanges below.
                textures.DeleteOnSubmit(action);
            }

            foreach (var action in identity.Select(actionA => products.Single(actionB => actionB.Product == actionA)))
            {
                products.DeleteOnSubmit(action);
            }

            dataContext.SubmitChanges();
        }

        internal static void ProductTextureAdd(DataContext dataContext, Guid identity, Guid group, string name)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }

            var products = dataContext.GetTable<ProductTable>();
            var textures = dataContext.GetTable<TextureTable>();

            // A new texture product starts with empty Code and CodeUser. Its prices and dates are
            // left unset, so PricelistImport never matches it unless an entry has an empty code.
            var product = new ProductTable
                {
                    Product = identity,
                    Group = group,
                    Name = name,
                    Code = string.Empty,
                    CodeUser = string.Empty
                };
            products.InsertOnSubmit(product);

            // The texture row shares the product's id, so each texture stays one-to-one with its
            // product row. Width and Height are not set here.
            var texture = new TextureTable
                {
                    Product = identity,
                    Enable = true
                };
            textures.InsertOnSubmit(texture);
            // One SubmitChanges inserts both rows together.
            dataContext.SubmitChanges();
        }

        internal static ProductModelCollection ProductGetArray(DataContext dataContext)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }
            var results = dataContext.ExecuteQuery<ProductResult>(@"
            SELECT
	            [t1].[Product],
	            [t1].[Group],
	            [t1].[Code],
	            [t1].[CodeUser],
	            [t1].[Name],
	            [t1].[PurchasePrice],
	            [t1].[SellingPrice],
	            [t1].[SuggestedSellingPrice],
	            [t1].[DateVersion],
	            [t1].[DateUpdate]
            FROM
	            [product] AS [t1]
            ORDER BY
                [t1].[Name]
        ").ToArray();

            // Groups come from a second query, so each product refers to a full GroupModel with
            // its parent chain resolved.
            var groups = Procedure.GroupGetArray(dataContext);
            var products = new ProductModelCollection();
            foreach (var product in results)
            {
                ProductModel item = new ProductModel();
                Mapper.ProductMapper(item, product);
                // SingleOrDefault leaves Group null when the group id is not in the group table.
                item.Group = groups.SingleOrDefault((action) => action.Group == product.Group);
                products.Add(item);
            }

            return products;
        }

        internal static Gardano.Models.Dictionary.Product.TextureModelCollection ProductTextureGetArray(DataContext dataContext)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }

            // The inner join returns only products that have a product_texture row. Width and
            // Height may come back empty.
            var results = dataContext.ExecuteQuery<TextureResult>(@"
            SELECT
	            [t1].[Product],
	            [t1].[Group],
	            [t1].[Code],
	            [t1].[CodeUser],
	            [t1].[Name],
	            [t1].[PurchasePrice],
	            [t1].[SellingPrice],
	            [t1].[SuggestedSellingPrice],
	            [t1].[DateVersion],
	            [t1].[DateUpdate],
	            [t2].[Enable],
	            [t2].[Width],
	            [t2].[Height]
            FROM
		            [product] AS [t1]


	            INNER JOIN [product_texture] AS [t2]
		            ON	(
			            	[t2].[Product] = [t1].[Product]
			            )
            ORDER BY
                [t1].[Name]
        ").ToArray();

            var groups = Procedure.GroupGetArray(dataContext);
            var models = new Gardano.Models.Dictionary.Product.TextureModelCollection();
            foreach (var texture in results)
            {
                var item = new Gardano.Models.Dictionary.Product.TextureModel();
                Mapper.ProductMapper(item, texture);

                item.Group = groups.SingleOrDefault(action => action.Group == texture.Group);

                // Size is set only when both dimensions are present. If either is missing, the
                // model's Size keeps whatever default it has.
                if (texture.Width != null &&
                    texture.Height != null)
                {
                    item.Size = new Gardano.Size(texture.Width.Value, texture.Height.Value);
                }

                item.Enable = texture.Enable;
                models.Add(item);
            }

            return models;
        }

        internal static Gardano.Models.Dictionary.Product.ProfileModelCollection ProductProfileGetArray(DataContext dataContext)
        {
            if (dataContext == null)
            {
                throw new ArgumentNullException("dataContext");
            }

            // The inner join limits the result to products with a product_profile row, adding each
            // one's color and length.
            var results = dataContext.ExecuteQuery<Result.Product.ProfileResult>(@"
            SELECT
	            [t1].[Product],
	            [t1].[Group],
	            [t1].[Code],
	            [t1].[CodeUser],
	            [t1].[Name],
	            [t1].[PurchasePrice],
	            [t1].[SellingPrice],
	            [t1].[SuggestedSellingPrice],
	            [t1].[DateVersion],
	            [t1].[DateUpdate],
	            [t2].[Color],
	            [t2].[Length]
            FROM
		            [product] AS [t1]


	            INNER JOIN [product_profile] AS [t2]
		            ON	(
			            	[t2].[Product] = [t1].[Product]
			            )
            ORDER BY
                [t1].[Name]
        ").ToArray();

            var groups = Procedure.GroupGetArray(dataContext);
            var models = new Gardano.Models.Dictionary.Product.ProfileModelCollection();
            foreach (var profile in results)
            {
                var item = new Gardano.Models.Dictionary.Product.ProfileModel();
                Mapper.ProductMapper(item, profile);

                item.Color = profile.Color;
                item.Group = groups.SingleOrDefault(action => action.Group == profile.Group);
                item.Length = profile.Length;
                models.Add(item);
            }

            return models;
        }

        /// <summary>
        /// Holds mappings shared by more than one reader, so those readers fill their models the
        /// same way.
        /// </summary>
        internal static class Mapper
        {
            /// <summary>
            /// Copies only the columns that the product, texture and profile queries all return.
            /// The property names differ, for example PurchasePrice becomes PricePurchase. Group
            /// and the columns unique to one query are left for the caller to set.
            /// </summary>
            public static void ProductMapper(ProductModel result, ProductResult product)
            {
                if (result == null)
                {
                    throw new ArgumentNullException("result");
                }

                if (product == null)
                {
                    throw new ArgumentNullException("product");
                }

                result.Code = product.Code;
                result.CodeUser = product.CodeUser;
                result.Name = product.Name;
                result.Product = product.Product;
                result.PricePurchase = product.PurchasePrice;
                result.PriceSelling = product.SellingPrice;
                result.PriceSuggested = product.SuggestedSellingPrice;
                result.DateUpdate = product.DateUpdate;
                result.DateVersion = product.DateVersion;
            }

            /// <summary>
            /// Expects every row in groups to belong to one group, as the callers arrange. First
            /// throws on an empty array.
            /// </summary>
            public static void GroupProfileMapper(ProfileModel result, Result.Group.ProfileResult[] groups)
            {
                if (result == null)
                {
                    throw new ArgumentNullException("result");
                }

                if (groups == null)
                {
                    throw new ArgumentNullException("groups");
                }

                // Name, Group and SizeVisible are the same on every row of a group, so the first
                // row is enough. SizeVisible stays empty when the group has no group_profile row.
                var first = groups.First();

                result.Name = first.Name;
                result.Group = first.Group;
                result.SizeVisible = first.SizeVisible;
                result.SizeCut = new FormWeight();

                // Rows with no color are skipped. The same color from several products is kept
                // once, for example rows with colors 3, 3 and 5 give {3, 5}.
                var colors = groups.Where(action => action.Color != null).Select(action => action.Color.Value);
                result.Colors = colors.Distinct().ToArray();

                // Lengths are deduplicated but not filtered, so whatever Length value a row holds
                // is kept.
                var lengths = groups.Select(action => action.Length);
                result.Length = lengths.Distinct().ToArray();

                // Rows from the left join with no size-cut match have no Form or SizeCut and are
                // skipped.
                foreach (var action in groups.Where(action =>
                    ((int?)action.Form) != null &&
                    action.SizeCut != null))
                {
                    // The check is needed because the rows repeat each size-cut entry once for
                    // every product. Adding the same form again would throw on a duplicate key.
                    // Only the first SizeCut seen for each form is kept.
                    if (!result.SizeCut.ContainsKey((Form)action.Form.Value))
                    {
                        result.SizeCut.Add((Form)action.Form.Value, action.SizeCut.Value);
                    }
                }
            }
        }
    }
}
