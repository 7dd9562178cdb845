using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Dorvitec.Generic;
using FormConsoleBase = Regent.Windows.FormConsoleBase;

namespace RentaNor
{
    /// <summary>
    /// Static holder for the process entry point, marked STAThread as Windows Forms requires.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The work area started when no name is given.
        /// </summary>
        private const string DefaultStart = "FormPromotions1";

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        /// <param name="args">args[0]: the work area or form to start (default FormPromotions1);
        /// args[1]: the bill a work area opens.</param>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateStartForm(args));
        }

        /// <summary>
        /// Signs in the user named in App.config (appSettings "UserID"), creates the console and the
        /// work area or form named by args[0] through its own constructor, and returns the window
        /// to run: the console holding the work area, or the form itself.
        /// </summary>
        public static Form CreateStartForm(string[] args)
        {
            string name = args != null && args.Length > 0 && args[0].Length > 0 ? args[0] : DefaultStart;
            string bill = args != null && args.Length > 1 ? args[1] : null;

            GlobalDorvitec.SignIn(ConfigurationManager.AppSettings["UserID"]);
            FormConsoleBase console = new FormConsoleBase();

            Type type = typeof(Program).Assembly.GetType("RentaNor." + name);
            if (type == null)
            {
                throw new ArgumentException(string.Format("没有名为 {0} 的窗口", name), "args");
            }

            if (typeof(Dorvitec.Windows.AreaWorkBase).IsAssignableFrom(type))
            {
                // A work area takes the console, and the bill to open when one is given; it places
                // itself in the console.
                Create(type, bill == null ? new object[] { console } : new object[] { console, bill });
                return console;
            }

            // A form or dialog gets what its constructor asks for: the console, the session, the bill.
            foreach (ConstructorInfo constructor in type.GetConstructors())
            {
                ParameterInfo[] parameters = constructor.GetParameters();
                object[] values = new object[parameters.Length];
                bool usable = true;
                for (int i = 0; i < parameters.Length && usable; i++)
                {
                    Type wanted = parameters[i].ParameterType;
                    if (wanted.IsAssignableFrom(typeof(FormConsoleBase)))
                    {
                        values[i] = console;
                    }
                    else if (wanted.IsAssignableFrom(typeof(Regent.Generic.GlobalRegent)))
                    {
                        values[i] = console.globalRegent;
                    }
                    else if (wanted == typeof(string))
                    {
                        values[i] = bill ?? string.Empty;
                    }
                    else
                    {
                        usable = false;
                    }
                }
                if (usable)
                {
                    Form form = (Form)Invoke(constructor, values);
                    if (Array.IndexOf(values, console) < 0)
                    {
                        console.Dispose();
                    }
                    return form;
                }
            }
            throw new ArgumentException(string.Format("无法创建窗口 {0}", name), "args");
        }

        /// <summary>
        /// Runs the type's constructor taking these values.
        /// </summary>
        private static object Create(Type type, object[] values)
        {
            Type[] types = new Type[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                types[i] = values[i].GetType();
            }
            ConstructorInfo constructor = type.GetConstructor(types);
            if (constructor == null)
            {
                throw new ArgumentException(string.Format("{0} 没有可用的构造函数", type.Name), "args");
            }
            return Invoke(constructor, values);
        }

        /// <summary>
        /// Runs a constructor, letting its own exception through rather than the reflection wrapper.
        /// </summary>
        private static object Invoke(ConstructorInfo constructor, object[] values)
        {
            try
            {
                return constructor.Invoke(values);
            }
            catch (TargetInvocationException error)
            {
                ExceptionDispatchInfo.Capture(error.InnerException).Throw();
                throw;
            }
        }
    }
}
