// Stand-in for the two REST services of the app: start with --urls http://127.0.0.1:PORT.
Api.Servidor.Criar(args).Run();
