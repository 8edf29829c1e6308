namespace ApiIfood.Enums
{
    /// <summary>
    /// Values equal the HTTP status numbers, so casting a response code gives the matching member.
    /// Unlisted codes such as 302 cast to unnamed values.
    /// </summary>
    public enum STATUS_CODE
    {
        /// <summary>
        /// Indica uma requisição ou solicitação válida
        /// </summary>
        OK = 200,
        /// <summary>
        /// Indica a criação de um novo recurso
        /// </summary>
        CREATE = 201,
        /// <summary>
        /// Indica que uma ação foi aceita e está sendo processada
        /// </summary>
        ACCEPTED = 202,

        /// <summary>
        /// Indicates a successful request with no response body.
        /// </summary>
        NoContent = 204,
        /// <summary>
        /// Indica uma solicitação inválida
        /// </summary>
        BAD_REQUEST = 400,
        /// <summary>
        /// Indica Falha de autenticação  
        /// </summary>
        UNAUTHORIZED = 401,
        /// <summary>
        /// Indica Acesso negado. Usuário não tem permissão para efetuar a operação
        /// </summary>
        FORBIDDEN = 403,
        /// <summary>
        /// Indica tentativa de acesso a um recurso/entidade inexistente
        /// </summary>
        NOT_FOUND = 404,
        /// <summary>
        /// Indica que o usuário enviou muitas solicitações em um determinado tempo.
        /// </summary>
        TOO_MANY_REQUEST = 429,
        /// <summary>
        /// Indica erro não esperado
        /// </summary>
        INTERNAL_SERVER_ERROR = 500,
        /// <summary>
        /// Indica que o servidor não pode processar uma determinada solicitação
        /// </summary>
        SERVICE_UNAVAILABLE = 503
    }
}
