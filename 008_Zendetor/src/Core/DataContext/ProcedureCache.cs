/*
 * Keeps seven collections of dictionary models (colors, groups, group profiles, group joins,
 * products, product profiles and product textures) that are handed in once through the constructor
 * and handed back, one per getter. Nothing here queries, filters or builds data, so whoever
 * creates the cache must fill the collections first. The getters share no state beyond the fields,
 * need no call order and can be called any number of times.
 */
using System.Collections.Generic;
using Gardano.Models.Dictionary;
using Group = Gardano.Models.Dictionary.Group;
using Product = Gardano.Models.Dictionary.Product;

namespace       Zendetor.Core.DataContext
{
    public class                                ProcedureCache
    {
        /// <summary>
        /// Every field is readonly, so which collection the cache holds for each kind is fixed once
        /// the constructor returns.
        /// </summary>
        private readonly ColorModelCollection                   _colors;            //  Список цветов

        /// <summary>
        /// Group-side collections, each kept as a separate list; the cache does not link them to
        /// one another or to the product lists.
        /// </summary>
        private readonly GroupModelCollection                       _groups;        //  Список групп
        /// <summary>
        /// Group.ProfileModelCollection here and Product.ProfileModelCollection below are distinct
        /// types, told apart by the two using aliases at the top.
        /// </summary>
        private readonly Group.ProfileModelCollection               _groups_profile;//  Список профилей
        private readonly Group.JoinModelCollection                  _groups_join;   //  Список профилей склеек

        private readonly ProductModelCollection                     _products;          //  Список изделий
        private readonly Product.ProfileModelCollection             _products_profile;  //  Список сечений
        private readonly Product.TextureModelCollection             _products_texture;  //  Список текстур


        //                                          Список цветов
        public ColorModelCollection                 ColorGetArray()
        {
            // Returns the field as it was given to the constructor, with no check; each getter
            // below does the same for its own field.
            return                                  _colors;
        }



        //                                          Конструктор
        public                                      ProcedureCache(ColorModelCollection colors, GroupModelCollection groups, Group.ProfileModelCollection groups_profile, Group.JoinModelCollection groups_join, ProductModelCollection products, Product.ProfileModelCollection products_profile, Product.TextureModelCollection products_texture)
        {
            // Arguments are stored without validation, so a null passed for any collection is
            // later returned as null by its getter.
            this._colors                            = colors;
            this._groups                            = groups;
            this._groups_profile                    = groups_profile;
            this._groups_join                       = groups_join;
            this._products                          = products;
            this._products_profile                  = products_profile;
            this._products_texture                  = products_texture;
        }



        //                                      Список групп
        public GroupModelCollection             GroupGetArray()
        {
            //                                  Ответ
            return                              _groups;
        }



        //                                      Список сечений
        public Group.ProfileModelCollection     GroupProfileGetArray()
        {
            //                                  Ответ
            return                              _groups_profile;
        }



        //                                      Список склеек профиля
        public Group.JoinModelCollection        GroupJoinGetArray()
        {
            //                                  Ответ
            return                              _groups_join;
        }



        //                                      Список изделий
        public ProductModelCollection           ProductGetArray()
        {
            //                                  Ответ
            return                              _products;
        }



        //                                      Список сечений
        public Product.ProfileModelCollection   ProductProfileGetArray()
        {
            //                                  Ответ
            return                              _products_profile;
        }



        //                                      Список текстур
        public Product.TextureModelCollection   ProductTextureGetArray()
        {
            //                                  Ответ
            return                              _products_texture;
        }
    }
}
