-- PostgreSQL functions the DAL calls by name, written from their callers. Loaded idempotently by scripts/banco.sh.

-- fnc_sequence(tabela, grupo, empresa, filial, unidade, tipodocumento, complemento): the next number of a
-- sequence kept per table and per the keys given (Funcao DAL.Repositorio.FuncaoSchema.Sequence).
CREATE TABLE IF NOT EXISTS manutencao.sequencia (
    tabela text NOT NULL,
    grupo int4 NOT NULL,
    empresa int4 NOT NULL,
    filial int4 NOT NULL,
    unidade int4 NOT NULL,
    tipodocumento int4 NOT NULL,
    complemento text NOT NULL,
    ultimo int4 NOT NULL,
    PRIMARY KEY (tabela, grupo, empresa, filial, unidade, tipodocumento, complemento)
);

CREATE OR REPLACE FUNCTION public.fnc_sequence(ptabela text, pgrupo int4, pempresa int4, pfilial int4,
    punidade int4, ptipodocumento int4, pcomplemento text) RETURNS int4 AS $$
    INSERT INTO manutencao.sequencia AS s VALUES (coalesce(ptabela, ''), coalesce(pgrupo, 0), coalesce(pempresa, 0),
        coalesce(pfilial, 0), coalesce(punidade, 0), coalesce(ptipodocumento, 0), coalesce(pcomplemento, ''), 1)
    ON CONFLICT (tabela, grupo, empresa, filial, unidade, tipodocumento, complemento)
    DO UPDATE SET ultimo = s.ultimo + 1
    RETURNING ultimo;
$$ LANGUAGE sql;

-- arquivo.fnc_buscadocumentodownload(identificadordownload): the files of the export that the pre-export pack with
-- this download identifier produced (DAL.Repositorio.FuncaoSchema.BuscaDocumentodownload; job 1, ExportaArquivo).
CREATE OR REPLACE FUNCTION arquivo.fnc_buscadocumentodownload(pidentificadordownload text)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text, tipoarmazenamento int4, idarquivobinario int8,
    nomearquivo text, conteudoarquivo bytea, extensao text, tamanho int4) AS $$
    SELECT false, NULL::text, NULL::text, b.tipoarmazenamento, b.id, b.nomearquivo::text, b.conteudoarquivo,
        b.extensao::text, coalesce(b.tamanho, length(b.conteudoarquivo))::int4
    FROM arquivo.preexportacaoarquivo p
    JOIN arquivo.exportacaoarquivo_arquivobinario eb ON eb.idexportacaoarquivo = p.idexportacaoarquivo
    JOIN arquivo.arquivobinario b ON b.id = eb.idarquivobinario
    WHERE p.identificadordownload = pidentificadordownload
    ORDER BY b.id;
$$ LANGUAGE sql;

-- arquivo.fnc_arquivodigital_retornar(sequencia): the document keys of an arquivodigital row that its arquivobinario
-- copy takes (DAL.Repositorio.FuncaoSchema.ArquivoDigitalRetornar; job 4, SincronizarArmazenamento): the company
-- keys of the row, the table it belongs to as the process; erro when the row does not exist.
CREATE OR REPLACE FUNCTION arquivo.fnc_arquivodigital_retornar(psequencia int4)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text, sequencia int4, tipodocumento int4, grupo int4,
    empresa int4, filial int4, unidade int4, diferenciadornumero int4, serie int4, numerosequencia int8,
    cnpjcpfcodigoemissor text, dtemissao timestamp, processo text) AS $$
    SELECT a.sequencia IS NULL, CASE WHEN a.sequencia IS NULL THEN 'Arquivo digital ' || psequencia || ' não encontrado.' END,
        NULL::text, a.sequencia, NULL::int4, a.grupo, a.empresa, NULL::int4, NULL::int4, NULL::int4, NULL::int4, NULL::int8,
        NULL::text, a.dtarquivo, a.nometabela
    FROM (SELECT psequencia) p LEFT JOIN arquivo.arquivodigital a ON a.sequencia = psequencia;
$$ LANGUAGE sql;
