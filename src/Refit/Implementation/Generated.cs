/*
 * Implements the IAppPelrira and ITorreTia interfaces with two private classes that send every
 * call through Refit. Each method boxes its arguments into an object array in parameter order. It
 * then asks the stored IRequestBuilder for the function that matches the method name and parameter
 * types, runs that function with the stored HttpClient, and casts the returned object to the
 * declared Task type before awaiting it. Overloads that share a name differ only in their Type
 * array, so a (string) lookup and a (string, int) lookup reach different methods. Each class keeps
 * only the client and builder given to its constructor, so the methods need no particular call
 * order.
 */
#pragma warning disable
namespace Refit.Implementation
{
    /// <summary>
    /// This static class is never instantiated; it only holds the module initializer and the two
    /// nested implementation classes. ExcludeFromCodeCoverage keeps it out of coverage figures,
    /// DebuggerNonUserCode makes the debugger step over it, and EditorBrowsable(Never) hides it
    /// from code completion.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::TorreTiaRefitInternalGenerated.Preserve]
    [global::System.Reflection.Obfuscation(Exclude=true)]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal static class GeneratedTorreTia
    {
        /// <summary>
        /// The runtime calls a ModuleInitializer method once, when the module loads and before
        /// other code in the module runs. Such a method must be static, parameterless, void and
        /// accessible, and changing that shape is a compile error. The body is empty, so the effect
        /// comes from the attributes: DynamicDependency with All asks the trimmer to keep every
        /// member of GeneratedTorreTia, the nested implementation classes included, even though no
        /// shown code names them directly.
        /// </summary>
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        [global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.All, typeof(global::Refit.Implementation.GeneratedTorreTia))]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::TorreTiaRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static void Initialize() {
        }

        /// <summary>
        /// Implements IAppPelrira by sending each call through Refit's request builder. Every
        /// method is a thin shim: it packs its arguments and asks the builder for the function
        /// matching the interface method.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::TorreTiaRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class TorreTiaInterfacesIAppPelrira
            : global::TorreTia.Interfaces.IAppPelrira
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Refit builds this from the attributes on IAppPelrira. It turns a method name plus
            /// parameter types into a function that performs the HTTP request and deserializes the
            /// reply.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
        
            /// <summary>
            /// Stores both dependencies without null checks. A null builder would only surface at
            /// the first interface call, as a NullReferenceException from
            /// BuildRestResultFuncForMethod.
            /// </summary>
            public TorreTiaInterfacesIAppPelrira(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Client is get-only and set once here. Every method below passes this same
                // HttpClient to the built function, so all requests from one instance share its
                // configuration.
                Client = client;
                // The builder is the only other state, and it is readonly, so no call can change
                // what a later call sees.
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> Pontos(string token)
            {
                // The builder reads arguments by position, so the array order must match the
                // parameter order of IAppPelrira.Pontos(string). The token is passed as given;
                // this method does not check it for null or empty.
                var ______arguments = new object[] { token };
                // The Type array { string } selects the one-parameter overload, which yields a
                // collection. The built function takes the client and the argument array and
                // returns an object, which is cast to Task<ApiPelriraColecao> and awaited.
                // ConfigureAwait(false) only lets this method resume on any thread; the caller's
                // own await still uses its own context.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Pontos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> Pontos(string token, int id)
            {
                // Arguments are boxed in declaration order, token first and then id. For
                // Pontos("abc", 7) the array is { "abc", 7 }, with 7 boxed as an int, and index 1
                // lines up with typeof(int) in the Type array below.
                var ______arguments = new object[] { token, id };
                // The Type array { string, int } must list the same types in the same order as the
                // argument array, because the name "Pontos" alone cannot tell this overload from
                // the collection one. The cast to Task<ApiPelriraItem> gives a single record
                // rather than a collection.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Pontos", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> Eventos(string token)
            {
                // Same shape as Pontos(string): a one-element array that holds only the token,
                // matched by the one-element Type array { string } below.
                var ______arguments = new object[] { token };
                // The cast to Task<ApiPelriraColecao> must match the declared return type. If the
                // interface return type changes, this cast fails at run time with an
                // InvalidCastException.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Eventos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> Eventos(string token, int id)
            {
                // For Eventos(token, 42) the array is { token, 42 }. The id is passed as it is,
                // with no range check, so zero or negative values reach the builder unchanged.
                var ______arguments = new object[] { token, id };
                // The lookup is by the exact string "Eventos", so renaming the interface method
                // without changing this literal would break the match. { string, int } reaches the
                // item overload.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Eventos", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> EspacosEventos(string token)
            {
                // EspacosEventos follows the same pattern. Only the method name literal differs,
                // and it has to keep matching the interface member.
                var ______arguments = new object[] { token };
                // The { string } lookup returns the collection function for EspacosEventos, cast
                // to Task<ApiPelriraColecao>.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("EspacosEventos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> EspacosEventos(string token, int id)
            {
                // A two-element array with the token first. The id is boxed, so each call
                // allocates both the array and a boxed int.
                var ______arguments = new object[] { token, id };
                // Item lookup for EspacosEventos: the name, the parameter types and the cast
                // target must all agree with IAppPelrira.EspacosEventos(string, int).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("EspacosEventos", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> Hoteis(string token)
            {
                // Only the token goes into the array for the Hoteis collection call.
                var ______arguments = new object[] { token };
                // Collection result; it must agree with the return type declared on
                // IAppPelrira.Hoteis(string).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Hoteis", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> Hoteis(string token, int id)
            {
                // For Hoteis(token, 3) the array is { token, 3 }, which lines up position by
                // position with the { string, int } lookup below.
                var ______arguments = new object[] { token, id };
                // Item result; it must agree with the return type declared on
                // IAppPelrira.Hoteis(string, int).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Hoteis", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> Restaurantes(string token)
            {
                // Restaurantes takes the same single token as the other collection calls.
                var ______arguments = new object[] { token };
                // The name and types must match IAppPelrira.Restaurantes(string).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Restaurantes", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> Restaurantes(string token, int id)
            {
                // Token then id, in the order that the Type array on the next line expects.
                var ______arguments = new object[] { token, id };
                // The { string, int } lookup reaches Restaurantes(string, int). Because of
                // ConfigureAwait(false), the value is returned on whichever thread completed the
                // request.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Restaurantes", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> Comercio(string token)
            {
                // Comercio collection call. The argument array and the Type array each have one
                // element, and their lengths have to stay equal.
                var ______arguments = new object[] { token };
                // Nothing in this method catches exceptions, so any exception from the built
                // function or its task reaches the caller through this await unchanged.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Comercio", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> Comercio(string token, int id)
            {
                // Item variant of Comercio. The boxed id sits at index 1, matching typeof(int) at
                // index 1 of the Type array.
                var ______arguments = new object[] { token, id };
                // The cast target here is Task<ApiPelriraItem>, unlike the collection overload
                // above, which uses the same name.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Comercio", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> Descontos(string token)
            {
                // Descontos collection call, which passes the token only.
                var ______arguments = new object[] { token };
                // Resolved by the name "Descontos" with { string }, which gives the collection
                // result.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Descontos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> Descontos(string token, int id)
            {
                // For Descontos(token, 10) the array is { token, 10 }.
                var ______arguments = new object[] { token, id };
                // { string, int } picks the item overload of Descontos, and its result is cast to
                // Task<ApiPelriraItem>.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Descontos", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> DeliveryRestaurantes(string token)
            {
                // DeliveryRestaurantes has no (string, int) overload in this class, so it only
                // ever returns a collection.
                var ______arguments = new object[] { token };
                // The lookup name and the single string type must match
                // IAppPelrira.DeliveryRestaurantes(string).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("DeliveryRestaurantes", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> DeliveryComercio(string token)
            {
                // Like DeliveryRestaurantes, DeliveryComercio takes only the token and has no item
                // overload here.
                var ______arguments = new object[] { token };
                // Collection lookup under "DeliveryComercio", cast to Task<ApiPelriraColecao>.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("DeliveryComercio", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::TorreTia.Models.Banner>> Banners(string token)
            {
                // Banners is the only call here that returns a plain List<Banner> instead of
                // ApiPelriraColecao.
                var ______arguments = new object[] { token };
                // The cast is to Task<List<Banner>>, so the awaited value is the list itself, with
                // no ApiPelriraColecao wrapper to unpack.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::TorreTia.Models.Banner>>)requestBuilder.BuildRestResultFuncForMethod("Banners", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.IAppPelrira.Pontos(string token)
            {
                // Explicit implementation of IAppPelrira.Pontos(string). A call made through the
                // interface binds here, not to the public method of the same signature above,
                // which is reached only through the class type. Keep both bodies identical, or the
                // two paths will send different requests.
                var ______arguments = new object[] { token };
                // Same lookup as the public overload: the name "Pontos" with { string }, cast to
                // Task<ApiPelriraColecao>.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Pontos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.IAppPelrira.Pontos(string token, int id)
            {
                // Interface calls that carry an id land here. The array { token, id } mirrors the
                // public Pontos(string, int).
                var ______arguments = new object[] { token, id };
                // Uses the same name and { string, int } lookup as the public item overload, so
                // both paths resolve to one request function.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Pontos", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.IAppPelrira.Eventos(string token)
            {
                // Explicit Eventos(string), reached when the object is used as IAppPelrira.
                var ______arguments = new object[] { token };
                // The { string } lookup and the collection cast are the same as in the public
                // Eventos(string).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Eventos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.IAppPelrira.Eventos(string token, int id)
            {
                // For a call through the interface such as Eventos(token, 5), the array is {
                // token, 5 }.
                var ______arguments = new object[] { token, id };
                // The item overload of Eventos, which has to stay in step with the public method
                // above.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Eventos", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.IAppPelrira.EspacosEventos(string token)
            {
                // Explicit EspacosEventos(string), called through the interface with the token
                // only.
                var ______arguments = new object[] { token };
                // Collection lookup under "EspacosEventos", with the same cast as the public
                // method.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("EspacosEventos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.IAppPelrira.EspacosEventos(string token, int id)
            {
                // Token and id boxed in order for the explicit EspacosEventos(string, int).
                var ______arguments = new object[] { token, id };
                // { string, int } reaches the item function, whose result is cast to
                // Task<ApiPelriraItem>.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("EspacosEventos", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.IAppPelrira.Hoteis(string token)
            {
                // Explicit Hoteis(string): interface callers reach this body rather than the
                // public one.
                var ______arguments = new object[] { token };
                // Looked up as "Hoteis" with { string } and awaited as a collection.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Hoteis", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.IAppPelrira.Hoteis(string token, int id)
            {
                // Two-element array for the explicit Hoteis(string, int), id at index 1.
                var ______arguments = new object[] { token, id };
                // The item lookup for Hoteis. Its cast target has to match the interface return
                // type, just as in the public overload.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Hoteis", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.IAppPelrira.Restaurantes(string token)
            {
                // Explicit Restaurantes(string), which passes the token only.
                var ______arguments = new object[] { token };
                // Collection result. The literal "Restaurantes" must match the interface member
                // name.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Restaurantes", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.IAppPelrira.Restaurantes(string token, int id)
            {
                // For an interface call Restaurantes(token, 12) the array is { token, 12 }.
                var ______arguments = new object[] { token, id };
                // { string, int } selects the item function for Restaurantes.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Restaurantes", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.IAppPelrira.Comercio(string token)
            {
                // Explicit Comercio(string), which mirrors the public collection overload.
                var ______arguments = new object[] { token };
                // One-element lookup under "Comercio", cast to Task<ApiPelriraColecao>.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Comercio", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.IAppPelrira.Comercio(string token, int id)
            {
                // Explicit Comercio(string, int). The boxed id keeps index 1.
                var ______arguments = new object[] { token, id };
                // The item cast matches the public Comercio(string, int).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Comercio", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.IAppPelrira.Descontos(string token)
            {
                // Explicit Descontos(string), reached through the interface.
                var ______arguments = new object[] { token };
                // The collection lookup for Descontos, identical to the public overload.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Descontos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.IAppPelrira.Descontos(string token, int id)
            {
                // Token then id for the explicit Descontos(string, int).
                var ______arguments = new object[] { token, id };
                // { string, int } picks the item function, awaited as ApiPelriraItem.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Descontos", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.IAppPelrira.DeliveryRestaurantes(string token)
            {
                // Explicit DeliveryRestaurantes(string). As with the public method, no id overload
                // exists.
                var ______arguments = new object[] { token };
                // Looked up under "DeliveryRestaurantes" with { string }, returning a collection.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("DeliveryRestaurantes", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.IAppPelrira.DeliveryComercio(string token)
            {
                // Explicit DeliveryComercio(string), which passes the token only.
                var ______arguments = new object[] { token };
                // The collection lookup for DeliveryComercio, with the same cast as the public
                // method.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("DeliveryComercio", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::TorreTia.Models.Banner>> global::TorreTia.Interfaces.IAppPelrira.Banners(string token)
            {
                // Explicit Banners(string), the interface path to the banner list.
                var ______arguments = new object[] { token };
                // The cast has to stay Task<List<Banner>> here as well, matching the public
                // Banners method.
                return await ((global::System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::TorreTia.Models.Banner>>)requestBuilder.BuildRestResultFuncForMethod("Banners", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

        }

        /// <summary>
        /// Implements ITorreTia in the same way as the class above, with a separate client
        /// and builder. The two interfaces therefore do not share request state.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::TorreTiaRefitInternalGenerated.Preserve]
        [global::System.Reflection.Obfuscation(Exclude=true)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private class TorreTiaInterfacesITorreTia
            : global::TorreTia.Interfaces.ITorreTia
        {
            /// <inheritdoc />
            public global::System.Net.Http.HttpClient Client { get; }
            /// <summary>
            /// Built from the attributes on ITorreTia, not IAppPelrira.
            /// </summary>
            readonly global::Refit.IRequestBuilder requestBuilder;
        
            /// <summary>
            /// Same contract as the IAppPelrira constructor: both values are stored without checks
            /// and never replaced.
            /// </summary>
            public TorreTiaInterfacesITorreTia(global::System.Net.Http.HttpClient client, global::Refit.IRequestBuilder requestBuilder)
            {
                // Every ITorreTia call below uses this client, which can be a different HttpClient
                // from the one held by the IAppPelrira class.
                Client = client;
                // This has to be the builder for ITorreTia, because the lookups below use
                // ITorreTia method names such as "Guias" and "Roteiros".
                this.requestBuilder = requestBuilder;
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraConfiguracao> Configuracoes(string token)
            {
                // Configuracoes returns ApiPelriraConfiguracao, the only call with that type.
                var ______arguments = new object[] { token };
                // The cast must stay ApiPelriraConfiguracao to match the interface.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraConfiguracao>)requestBuilder.BuildRestResultFuncForMethod("Configuracoes", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> NossaHistoria(string token)
            {
                // NossaHistoria takes only the token yet returns ApiPelriraItem, so here a
                // one-parameter lookup yields a single item rather than a collection.
                var ______arguments = new object[] { token };
                // Looked up under "NossaHistoria" with { string }. This method has no id overload.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("NossaHistoria", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> ViverAqui(string token)
            {
                // Like NossaHistoria, ViverAqui returns one item from the token alone.
                var ______arguments = new object[] { token };
                // Name and types must match ITorreTia.ViverAqui(string).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("ViverAqui", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> Guias(string token)
            {
                // Guias collection call: the token alone, matched by { string }.
                var ______arguments = new object[] { token };
                // The cast to Task<ApiPelriraColecao> selects the collection form of Guias.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Guias", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> Guias(string token, int id)
            {
                // For Guias(token, 2) the array is { token, 2 }, in parameter order.
                var ______arguments = new object[] { token, id };
                // { string, int } tells this item overload apart from Guias(string).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Guias", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> Roteiros(string token)
            {
                // Roteiros collection call, which passes the token only.
                var ______arguments = new object[] { token };
                // Collection lookup under "Roteiros".
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Roteiros", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> Roteiros(string token, int id)
            {
                // Token then boxed id for Roteiros(string, int).
                var ______arguments = new object[] { token, id };
                // The item result for Roteiros. The name, types and cast must agree with
                // ITorreTia.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Roteiros", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> Destinos(string token)
            {
                // Destinos collection call, which passes the token only.
                var ______arguments = new object[] { token };
                // { string } reaches the collection function for Destinos.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Destinos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> Destinos(string token, int id)
            {
                // For Destinos(token, 8) the array is { token, 8 }.
                var ______arguments = new object[] { token, id };
                // The item overload of Destinos, cast to Task<ApiPelriraItem>.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Destinos", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            public async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> PrincipaisDestinos(string token)
            {
                // PrincipaisDestinos has no id overload and only returns a collection.
                var ______arguments = new object[] { token };
                // Looked up under "PrincipaisDestinos" with { string }.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("PrincipaisDestinos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraConfiguracao> global::TorreTia.Interfaces.ITorreTia.Configuracoes(string token)
            {
                // Explicit ITorreTia.Configuracoes(string). Interface callers reach this body, so
                // it has to match the public version above.
                var ______arguments = new object[] { token };
                // The cast to Task<ApiPelriraConfiguracao> is the same as in the public
                // Configuracoes.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraConfiguracao>)requestBuilder.BuildRestResultFuncForMethod("Configuracoes", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.ITorreTia.NossaHistoria(string token)
            {
                // Explicit NossaHistoria(string), which passes the token only.
                var ______arguments = new object[] { token };
                // Single-item lookup from a one-parameter call, as in the public method.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("NossaHistoria", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.ITorreTia.ViverAqui(string token)
            {
                // Explicit ViverAqui(string), reached through ITorreTia.
                var ______arguments = new object[] { token };
                // The lookup "ViverAqui" with { string }, returning one item.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("ViverAqui", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.ITorreTia.Guias(string token)
            {
                // Explicit Guias(string), the collection form, which passes the token only.
                var ______arguments = new object[] { token };
                // Same collection lookup and cast as the public Guias(string).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Guias", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.ITorreTia.Guias(string token, int id)
            {
                // Explicit Guias(string, int), with the token and boxed id in order.
                var ______arguments = new object[] { token, id };
                // { string, int } selects the item function for Guias.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Guias", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.ITorreTia.Roteiros(string token)
            {
                // Explicit Roteiros(string), which passes the token only.
                var ______arguments = new object[] { token };
                // Collection lookup under "Roteiros", which mirrors the public overload.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Roteiros", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.ITorreTia.Roteiros(string token, int id)
            {
                // Explicit Roteiros(string, int), with the id at index 1.
                var ______arguments = new object[] { token, id };
                // Item cast, matching ITorreTia.Roteiros(string, int).
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Roteiros", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.ITorreTia.Destinos(string token)
            {
                // Explicit Destinos(string), reached through the interface.
                var ______arguments = new object[] { token };
                // Collection lookup for Destinos with { string }.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("Destinos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem> global::TorreTia.Interfaces.ITorreTia.Destinos(string token, int id)
            {
                // Explicit Destinos(string, int): for Destinos(token, 4) the array is { token, 4
                // }.
                var ______arguments = new object[] { token, id };
                // { string, int } picks the item function, awaited as ApiPelriraItem.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraItem>)requestBuilder.BuildRestResultFuncForMethod("Destinos", new global::System.Type[] { typeof(string), typeof(int) } )(Client, ______arguments)).ConfigureAwait(false);
            }

            /// <inheritdoc />
            [global::TorreTiaRefitInternalGenerated.Preserve]
            async global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao> global::TorreTia.Interfaces.ITorreTia.PrincipaisDestinos(string token)
            {
                // Explicit PrincipaisDestinos(string), the last interface member, which passes the
                // token only.
                var ______arguments = new object[] { token };
                // Collection lookup under "PrincipaisDestinos", identical to the public method
                // above.
                return await ((global::System.Threading.Tasks.Task<global::TorreTia.Models.ApiPelriraColecao>)requestBuilder.BuildRestResultFuncForMethod("PrincipaisDestinos", new global::System.Type[] { typeof(string) } )(Client, ______arguments)).ConfigureAwait(false);
            }

        }
    }
}
#pragma warning restore
