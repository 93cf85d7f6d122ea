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
                // GetTypes throws ReflectionTypeLoadException if any type in an assembly cannot
                // load.
                Type[] types = assembly.GetTypes();
                IEnumerable<Type> coverage = types.Where(test => test.IsSubclassOf(type));

                subTypes.AddRange(coverage.ToList());
            }

            return subTypes.ToArray();
        }
    }
}
