using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Gardano.Helper
{
    public static class TypeHelper
    {
        /// <summary>
        /// Инициализирует новый экземпляр основных методов.
        /// </summary>
        static TypeHelper()
        {
        }

        /// <summary>
        /// Получает значение по умолчанию.
        /// </summary>
        /// <param name="target">Тип данных.</param>
        /// <returns>Объект.</returns>
        public static Object Default(Type target)
        {
            if (target.IsValueType)
                return Activator.CreateInstance(target);

            return null;
        }

        /// <summary>
        /// Получение подтипы данных.
        /// </summary>
        /// <param name="instance">Объект.</param>
        /// <returns>Коллекция подтипов.</returns>
        public static Type[] SubTypes(Object instance)
        {
            return SubTypes(instance.GetType());
        }

        /// <summary>
        /// Получение подтипы данных.
        /// </summary>
        /// <param name="type">Тип объекта.</param>
        /// <returns>Коллекция подтипов.</returns>
        public static Type[] SubTypes(this Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");

            List<Type> subTypes = new List<Type>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Types that cannot load (a dependency of their assembly is missing, as WPF is
                // under Mono) are skipped; the others of that assembly still count.
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException exception)
                {
                    types = exception.Types.Where(test => test != null).ToArray();
                }
                IEnumerable<Type> coverage = types.Where(test => test.IsSubclassOf(type));

                subTypes.AddRange(coverage.ToList());
            }

            return subTypes.ToArray();
        }
    }
}
