-- PostgreSQL functions the DAL calls by name, written from their callers. Loaded idempotently by scripts/banco.sh.

-- fnc_sequence(tabela, grupo, empresa, filial, unidade, tipodocumento, complemento): the next number of a
-- sequence kept per table and per the keys given (Funcao DAL.Repositorio.FuncaoSchema.Sequence). A name of a table
-- whose key is an identity column ("arquivo.configuracaoarmazenamento", or "arquivo.arquivobinario_id" with the
-- column) takes that column's own sequence, which the rows inserted without a number draw from too.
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
DECLARE
    videntidade text;
    vultimo int4;
BEGIN
    SELECT pg_get_serial_sequence(c.table_schema || '.' || c.table_name, c.column_name) INTO videntidade
    FROM information_schema.columns c
    WHERE c.is_identity = 'YES' AND ptabela IN (c.table_schema || '.' || c.table_name, c.table_schema || '.' || c.table_name || '_' || c.column_name)
    LIMIT 1;
    IF videntidade IS NOT NULL THEN
        RETURN nextval(videntidade);
    END IF;
    INSERT INTO manutencao.sequencia AS s VALUES (coalesce(ptabela, ''), coalesce(pgrupo, 0), coalesce(pempresa, 0),
        coalesce(pfilial, 0), coalesce(punidade, 0), coalesce(ptipodocumento, 0), coalesce(pcomplemento, ''), 1)
    ON CONFLICT (tabela, grupo, empresa, filial, unidade, tipodocumento, complemento)
    DO UPDATE SET ultimo = s.ultimo + 1
    RETURNING ultimo INTO vultimo;
    RETURN vultimo;
END $$ LANGUAGE plpgsql;

-- arquivo.fnc_buscadocumentodownload(identificadordownload): the files of the export that the pre-export pack with
-- this download identifier produced (DAL.Repositorio.FuncaoSchema.BuscaDocumentodownload; ExportaArquivo).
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
-- copy takes (DAL.Repositorio.FuncaoSchema.ArquivoDigitalRetornar; SincronizarArmazenamento): the company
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

-- manutencao.fnc_evnera_coleta_situacao(chave da coleta, situacao): moves a pickup (public.coleta) to a state and
-- stamps its date: 3 sent (dtencaminhado), 4 passed (dtpassado), 5 carried out (dtrealizado), 6 finished
-- (dtfinalizado), the earlier dates kept or filled; erro when the pickup does not exist. Shared by the four EvneRa
-- functions below (IntegracaoEvneRa ReceberAssociacaoColeta: states read by ObroMex.EvneRa.ProcessarAssociacao).
CREATE OR REPLACE FUNCTION manutencao.fnc_evnera_coleta_situacao(pgrupo int4, pempresa int4, pfilial int4, punidade int4,
    pdiferenciadornumero int4, pserie int4, pnumero int4, psituacao int4)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text) AS $$
BEGIN
    UPDATE public.coleta c SET situacao = psituacao, dtalt = now(),
        dtencaminhado = coalesce(c.dtencaminhado, now()),
        dtpassado = CASE WHEN psituacao >= 4 THEN coalesce(c.dtpassado, now()) END,
        dtrealizado = CASE WHEN psituacao >= 5 THEN coalesce(c.dtrealizado, now()) END,
        dtfinalizado = CASE WHEN psituacao >= 6 THEN coalesce(c.dtfinalizado, now()) END
    WHERE c.grupo = pgrupo AND c.empresa = pempresa AND c.filial = pfilial AND c.unidade = punidade
        AND c.diferenciadornumero = pdiferenciadornumero AND c.serie = pserie AND c.numero = pnumero;
    IF NOT FOUND THEN
        RETURN QUERY SELECT true, format('Coleta %s-%s-%s-%s-%s-%s-%s não encontrada.', pgrupo, pempresa, pfilial, punidade,
            pdiferenciadornumero, pserie, pnumero), NULL::text;
    ELSE
        RETURN QUERY SELECT false, NULL::text, NULL::text;
    END IF;
END $$ LANGUAGE plpgsql;

-- manutencao.fnc_evnera_coletaassociacao_processar: EvneRa assigns the vehicle, trailers and driver of a pickup
-- (DAL.Repositorio.Coleta.AssociarColeta; ObroMex.EvneRa.ColetaAssociarVeiculo has checked plates, driver and pickup):
-- acao 1 leaves the pickup sent (3), 2 passed (4), 3 carried out (5), 4 finished (6).
CREATE OR REPLACE FUNCTION manutencao.fnc_evnera_coletaassociacao_processar(pgrupo int4, pempresa int4, pfilial int4,
    punidade int4, pdiferenciadornumero int4, pserie int4, pnumero int4, pveiculo text, pcarreta1 text, pcarreta2 text,
    pcarreta3 text, pmotorista text, pacao int4, pdtemissao timestamp)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text) AS $$
    UPDATE public.coleta c SET veiculo = pveiculo, carreta1 = pcarreta1, carreta2 = pcarreta2, carreta3 = pcarreta3,
        motorista = pmotorista
    WHERE c.grupo = pgrupo AND c.empresa = pempresa AND c.filial = pfilial AND c.unidade = punidade
        AND c.diferenciadornumero = pdiferenciadornumero AND c.serie = pserie AND c.numero = pnumero;
    SELECT * FROM manutencao.fnc_evnera_coleta_situacao(pgrupo, pempresa, pfilial, punidade, pdiferenciadornumero,
        pserie, pnumero, pacao + 2);
$$ LANGUAGE sql;

-- manutencao.fnc_evnera_coleta{passar,realizar,finalizar}_processar (DAL.Repositorio.Coleta.PassarColeta,
-- RealizarColeta, FinalizarColeta): the pickup passed (4), carried out (5), finished (6).
CREATE OR REPLACE FUNCTION manutencao.fnc_evnera_coletapassar_processar(pgrupo int4, pempresa int4, pfilial int4,
    punidade int4, pdiferenciadornumero int4, pserie int4, pnumero int4, pdtemissao timestamp)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text) AS $$
    SELECT * FROM manutencao.fnc_evnera_coleta_situacao(pgrupo, pempresa, pfilial, punidade, pdiferenciadornumero, pserie, pnumero, 4);
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION manutencao.fnc_evnera_coletarealizar_processar(pgrupo int4, pempresa int4, pfilial int4,
    punidade int4, pdiferenciadornumero int4, pserie int4, pnumero int4, pdtemissao timestamp)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text) AS $$
    SELECT * FROM manutencao.fnc_evnera_coleta_situacao(pgrupo, pempresa, pfilial, punidade, pdiferenciadornumero, pserie, pnumero, 5);
$$ LANGUAGE sql;

CREATE OR REPLACE FUNCTION manutencao.fnc_evnera_coletafinalizar_processar(pgrupo int4, pempresa int4, pfilial int4,
    punidade int4, pdiferenciadornumero int4, pserie int4, pnumero int4, pdtemissao timestamp)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text) AS $$
    SELECT * FROM manutencao.fnc_evnera_coleta_situacao(pgrupo, pempresa, pfilial, punidade, pdiferenciadornumero, pserie, pnumero, 6);
$$ LANGUAGE sql;

-- ixlanor.fnc_api_documento(grupo, empresa, filial, unidade, datainicial, datafinal, tipodocumento, chavesacesso): the
-- freight documents (conhecimento) of the company, by emission date range or by access keys, each with its taxes
-- (DAL.Repositorio.Conhecimento.apiDocumento; ApiDocumento ConsultaDocumentos → BLL.API.DadosEnvio.Lote.gerar).
-- Filial, unidade and tipodocumento 0 take any; keys, when given, pick the documents, dates when given bound the
-- emission day (both inclusive). cnpjcpfcodigo is the emitting filial's CNPJ; situacaodocumento the fiscal code
-- (0 regular, 2 cancelled, 6 complementary); modelo 57 (CT-e) or 08 (CTRC). Taxes a conhecimento does not carry are 0.
CREATE OR REPLACE FUNCTION ixlanor.fnc_api_documento(pgrupo int4, pempresa int4, pfilial int4, punidade int4,
    pdatainicial timestamp, pdatafinal timestamp, ptipodocumento int4, pchavesacesso text[])
RETURNS TABLE (grupo int4, empresa int4, filial int4, unidade int4, cnpjcpfcodigo text, diferenciadornumero int4,
    serie int4, numero int4, tipodocumento int4, chaveacesso text, dtemissao timestamp, situacaodocumento int4,
    dtcancelamento timestamp, modelo text, naturezaoperacao int4,
    percbasecalculoicms numeric, valorbasecalculoicms numeric, valorbasereduzidaicms numeric, percaliquotaicms numeric,
    valoricms numeric, valoricmsoutros numeric, valoricmsisento numeric,
    percbasecalculoicmssubstituicaotributaria numeric, valorbasecalculoicmssubstituicaotributaria numeric,
    percaliquotaicmssubstituicaotributaria numeric, valoricmssubstituicaotributaria numeric,
    valoricmssubstituicaotributariaobservacaoicms numeric, valorbaseicmsretido numeric, valoricmsretido numeric,
    situacaotributariaicms text, valorbaseicmsdiferencaaliquotaestado numeric, valoricmsdiferencaaliquotaestado numeric,
    percbasecalculoicmssubstituicaotributariarepetidasprestacoes numeric,
    valorbasecalculoicmssubstituicaotributariarepetidasprestacoes numeric,
    percaliquotaicmssubstituicaotributariarepetidasprestacoes numeric,
    valoricmssubstituicaotributariarepetidasprestacoes numeric,
    valorbasecalculoicmscreditopresumido numeric, percaliquotaicmscreditopresumido numeric,
    valoricmscreditopresumido numeric, valorbasecalculoaproveitamentocreditoicms numeric,
    percaliquotaaproveitamentocreditoicms numeric, valoraproveitamentocreditoicms numeric,
    valordesoneracaoicms numeric, valoricmsclienteregimedistintoobservacaoicms numeric,
    percreducaobasecalculoicmsoutrauf numeric, valorbasecalculoicmsoutrauf numeric, percaliquotaicmsoutrauf numeric,
    valoricmsoutrauf numeric, valorbasecalculoicmsufterminoprestacao numeric,
    percaliquotaicmsinternaufterminoprestacao numeric, valoricmsufinternaterminoprestacao numeric,
    valoricmspartilha numeric, percpartilhaicmsufterminoprestacao numeric, valoricmsufterminoprestacao numeric,
    valoricmsufinicioprestacao numeric, percaliquotaicmsfundocombatepobrezaufterminoprestacao numeric,
    valoricmsfundocombatepobrezaufterminoprestacao numeric,
    valorbasecalculoiss numeric, percaliquotaiss numeric, valoriss numeric,
    valorbaseissretido numeric, percaliquotaissretido numeric, valorissretido numeric,
    valorbaseissdevidomunicipioincidenciaimposto numeric, percaliquotaissdevidomunicipioincidenciaimposto numeric,
    valorissdevidomunicipioincidenciaimposto numeric,
    percbaseinss numeric, valorbaseinss numeric, percaliquotainss numeric, valorinss numeric,
    valorbaseinssretido numeric, percaliquotainssretido numeric, valorinssretido numeric,
    valorbaseirrf numeric, percaliquotairrf numeric, valorirrf numeric,
    valorbaseirrfretido numeric, percaliquotairrfretido numeric, valorirrfretido numeric,
    valorbaseimpostoexterior numeric, valorimpostoexterior numeric, valoriof numeric,
    valorbasecalculoaproximadotributos numeric, percaliquotavaloraproximadotributos numeric,
    valoraproximadotributos numeric, percaliquotavaloraproximadotributosmunicipal numeric,
    valoraproximadotributosmunicipal numeric, percaliquotavaloraproximadotributosestadual numeric,
    valoraproximadotributosestadual numeric, percaliquotavaloraproximadotributosfederal numeric,
    valoraproximadotributosfederal numeric,
    valorbasepis numeric, percaliquotapis numeric, valorpis numeric, situacaotributariapis text,
    valorbasecalculopisretido numeric, percaliquotapisretido numeric, valorpisretido numeric,
    valorbasecofins numeric, percaliquotacofins numeric, valorcofins numeric, situacaotributariacofins text,
    valorbasecalculocofinsretido numeric, percaliquotacofinsretido numeric, valorcofinsretido numeric,
    valorbasecsll numeric, percaliquotacsll numeric, valorcsll numeric,
    valorbasecalculocsllretido numeric, percaliquotacsllretido numeric, valorcsllretido numeric,
    valorbasepiscofinscsll numeric, percaliquotapiscofinscsll numeric, valorpiscofinscsll numeric,
    valorbasepiscofinscsllretido numeric, percaliquotapiscofinscsllretido numeric, valorpiscofinscsllretido numeric,
    valorbasecontribuicaoprevidenciaria numeric, percaliquotacontribuicaoprevidenciaria numeric,
    valorcontribuicaoprevidenciaria numeric,
    valorbasecalculoirretido numeric, percaliquotairretido numeric, valorirretido numeric,
    valorbaseipi numeric, valorbasereduzidaipi numeric, valoripi numeric, valoripiisento numeric,
    valoripioutros numeric, valoripidevolvido numeric) AS $$
    SELECT c.grupo, c.empresa, c.filial, c.unidade, f.cnpj::text, c.diferenciadornumero, c.serie, c.numero,
        coalesce(c.tipodocumento, 0), c.chaveacessocte::text, coalesce(c.dtemissao, c.dtinc),
        CASE WHEN c.dtcancelamento IS NOT NULL THEN 2 WHEN c.complementar = 1 THEN 6 ELSE 0 END,
        c.dtcancelamento, CASE WHEN c.emissaoeletronica = 1 THEN '57' ELSE '08' END, coalesce(c.naturezaoperacao, 0),
        -- ICMS
        coalesce(c.percbasecalculoicms, 0), coalesce(c.valorbasecalculoicms, 0), 0, coalesce(c.percaliquotaicms, 0),
        coalesce(c.valoricms, 0), coalesce(c.valoricmsoutros, 0), coalesce(c.valoricmsisento, 0),
        coalesce(c.percbasecalculoicmssubstituicaotributaria, 0), coalesce(c.valorbasecalculoicmssubstituicaotributaria, 0),
        coalesce(c.percaliquotaicmssubstituicaotributaria, 0), coalesce(c.valoricmssubstituicaotributaria, 0),
        coalesce(c.valoricmssubstituicaotributariaobservacaoicms, 0), 0, 0,
        c.situacaotributariaicms::text, 0, 0,
        coalesce(c.percbasecalculoicmssubstituicaotributariarepetidasprestacoes, 0),
        coalesce(c.valorbasecalculoicmssubstituicaotributariarepetidasprestacoes, 0),
        coalesce(c.percaliquotaicmssubstituicaotributariarepetidasprestacoes, 0),
        coalesce(c.valoricmssubstituicaotributariarepetidasprestacoes, 0),
        coalesce(c.valorbasecalculoicmscreditopresumido, 0), coalesce(c.percaliquotaicmscreditopresumido, 0),
        coalesce(c.valoricmscreditopresumido, 0), coalesce(c.valorbasecalculoaproveitamentocreditoicms, 0),
        coalesce(c.percaliquotaaproveitamentocreditoicms, 0), coalesce(c.valoraproveitamentocreditoicms, 0),
        0, 0,
        coalesce(c.percreducaobasecalculoicmsoutrauf, 0), coalesce(c.valorbasecalculooicmsutrauf, 0),
        coalesce(c.percaliquotaicmsoutrauf, 0), coalesce(c.valoricmsoutrauf, 0),
        coalesce(c.valorbasecalculoicmsufterminoprestacao, 0), coalesce(c.percaliquotaicmsinternaufterminoprestacao, 0),
        coalesce(c.valoricmsufinternaterminoprestacao, 0), coalesce(c.valoricmspartilha, 0),
        coalesce(c.percpartilhaicmsufterminoprestacao, 0), coalesce(c.valoricmsufterminoprestacao, 0),
        coalesce(c.valoricmsufinicioprestacao, 0), coalesce(c.percaliquotaicmsfundocombatepobrezaufterminoprestacao, 0),
        coalesce(c.valoricmsfundocombatepobrezaufterminoprestacao, 0),
        -- ISS; retained and owed-to-municipality ISS, INSS, IRRF, foreign tax, IOF, approximate taxes: not on a conhecimento
        coalesce(c.valorbasecalculoiss, 0), coalesce(c.percaliquotaiss, 0), coalesce(c.valoriss, 0),
        0, 0, 0, 0, 0, 0,
        0, 0, 0, 0, 0, 0, 0,
        0, 0, 0, 0, 0, 0,
        0, 0, 0,
        0, 0, 0, 0, 0, 0, 0, 0, 0,
        -- PIS, COFINS, CSLL (own CSLL and the PIS/COFINS/CSLL lump: not on a conhecimento)
        coalesce(c.valorbasepis, 0), coalesce(c.percaliquotapis, 0), coalesce(c.valorpis, 0), c.situacaotributariapis::text,
        coalesce(c.valorbasecalculopisretido, 0), coalesce(c.percaliquotapisretido, 0), coalesce(c.valorpisretido, 0),
        coalesce(c.valorbasecofins, 0), coalesce(c.percaliquotacofins, 0), coalesce(c.valorcofins, 0),
        c.situacaotributariacofins::text,
        coalesce(c.valorbasecalculocofinsretido, 0), coalesce(c.percaliquotacofinsretido, 0), coalesce(c.valorcofinsretido, 0),
        0, 0, 0,
        coalesce(c.valorbasecalculocsllretido, 0), coalesce(c.percaliquotacsllretido, 0), coalesce(c.valorcsllretido, 0),
        0, 0, 0, 0, 0, 0,
        coalesce(c.valorbasecontribuicaoprevidenciaria, 0), coalesce(c.percaliquotacontribuicaoprevidenciaria, 0),
        coalesce(c.valorcontribuicaoprevidenciaria, 0),
        coalesce(c.valorbasecalculoirretido, 0), coalesce(c.percaliquotairretido, 0), coalesce(c.valorirretido, 0),
        -- IPI: not on a conhecimento
        0, 0, 0, 0, 0, 0
    FROM public.conhecimento c
    LEFT JOIN public.filial f ON f.grupo = c.grupo AND f.empresa = c.empresa AND f.codigo = c.filial
    WHERE c.grupo = pgrupo AND c.empresa = pempresa
      AND (coalesce(pfilial, 0) = 0 OR c.filial = pfilial)
      AND (coalesce(punidade, 0) = 0 OR c.unidade = punidade)
      AND (coalesce(ptipodocumento, 0) = 0 OR c.tipodocumento = ptipodocumento)
      AND (coalesce(cardinality(pchavesacesso), 0) = 0 OR c.chaveacessocte = ANY (pchavesacesso))
      AND (pdatainicial IS NULL OR coalesce(c.dtemissao, c.dtinc) >= pdatainicial::date)
      AND (pdatafinal IS NULL OR coalesce(c.dtemissao, c.dtinc) < pdatafinal::date + 1)
    ORDER BY coalesce(c.dtemissao, c.dtinc), c.filial, c.unidade, c.diferenciadornumero, c.serie, c.numero;
$$ LANGUAGE sql STABLE;

-- ixlanor.fnc_api_documento_custos(grupo, empresa, filial, unidade, diferenciadornumero, serie, numero, tipodocumento):
-- the costs of one freight document: the accounts payable whose origin document it is, each with its document type,
-- supplier and its share of the document's freight (percsobrereceita) and of the document's costs (percsobredespesa)
-- (DAL.Repositorio.Conhecimento.apiDocumentoCustos; ConsultaDocumentos → BLL.API.DadosEnvio.Lote.gerar).
CREATE OR REPLACE FUNCTION ixlanor.fnc_api_documento_custos(pgrupo int4, pempresa int4, pfilial int4, punidade int4,
    pdiferenciadornumero int4, pserie int4, pnumero int4, ptipodocumento int4)
RETURNS TABLE (grupo int4, empresa int4, filial int4, unidade int4, diferenciadornumero int4, serie int4, numero int4,
    dtinc timestamp, tipocusto int4, descricao text, valor numeric, tipooperacao text, identificacaolivrofiscal text,
    numerosequenciadocumentoorigem text, filialdocumentoorigem int4, unidadedocumentoorigem int4,
    cnpjcpfcodigofornecedor text, razaosocialfornecedor text, observacao text, sequencia int4,
    percsobrereceita numeric, percsobredespesa numeric) AS $$
    SELECT pgrupo, pempresa, pfilial, punidade, pdiferenciadornumero, pserie, pnumero,
        coalesce(p.dtinc, p.dtemissaotitulo), coalesce(p.tipodocumento, 0), t.descricao::text, coalesce(p.valortitulo, 0),
        'D', t.identificacaolivrofiscal::text,
        p.numerosequenciadocumentoorigem::text, p.filialdocumentoorigem, p.unidadedocumentoorigem,
        p.cnpjcpfcodigo::text, d.razaosocial::text, p.observacao, p.sequencia,
        coalesce(round(coalesce(p.valortitulo, 0) * 100 / nullif(c.valortotalprestacao, 0), 2), 0),
        coalesce(round(coalesce(p.valortitulo, 0) * 100 / nullif(sum(p.valortitulo) OVER (), 0), 2), 0)
    FROM public.contaapagar p
    LEFT JOIN public.tipodocumento t ON t.codigo = p.tipodocumento
    LEFT JOIN public.cadastro d ON d.codigo = p.cnpjcpfcodigo
    LEFT JOIN public.conhecimento c ON c.grupo = pgrupo AND c.empresa = pempresa AND c.filial = pfilial
        AND c.unidade = punidade AND c.diferenciadornumero = pdiferenciadornumero AND c.serie = pserie AND c.numero = pnumero
    WHERE p.grupodocumentoorigem = pgrupo AND p.empresadocumentoorigem = pempresa
      AND p.filialdocumentoorigem = pfilial AND p.unidadedocumentoorigem = punidade
      AND p.diferenciadornumerodocumentoorigem = pdiferenciadornumero AND p.seriedocumentoorigem = pserie
      AND p.numerosequenciadocumentoorigem = pnumero AND coalesce(p.tipodocumentoorigem, 0) = coalesce(ptipodocumento, 0)
    ORDER BY p.filial, p.unidade, p.sequencia;
$$ LANGUAGE sql STABLE;

-- JalriVan ExecutarGenerica (import of a stored EDI file): the date conversion the generic import falls back
-- on, and the functions that process, per EDI type, the rows the generic import wrote for the imported files.
--
-- Tables: the schema has no bank-statement, direct-debit or EDI-link tables, so they are created here (as
-- manutencao.sequencia is for fnc_sequence). The generic import (BLL.JalriVan.ArquivoEdi.geraInsert, importacaoedi
-- with gerartabelaarquivoediimportado = 1) writes a public.arquivoedi_importado row per file and the file's rows into
-- the arquivoedi_* tables its layout names (importacaoedi_quebra / importacaoedi_campo_tabela), each row with the
-- file's id in idarquivoedi_importado. A file is pending while arquivoedi_importado.dtalt is null; the functions set
-- dtalt when they have processed it.

-- Rows of an IIBE (bank statement) file, as the generic import writes them.
CREATE TABLE IF NOT EXISTS public.arquivoedi_extratobancario (
    id int8 GENERATED BY DEFAULT AS IDENTITY NOT NULL,
    idarquivoedi_importado int8 NOT NULL,
    banco int4,
    agencia text,
    conta text,
    dtlancamento timestamp,
    historico text,
    numerodocumento text,
    valor numeric,
    debitocredito text,
    PRIMARY KEY (id)
);

-- Bank statement entries of a company (grupo, empresa), one per line of the imported statements.
CREATE TABLE IF NOT EXISTS ixlanor.extratobancario (
    id int8 GENERATED BY DEFAULT AS IDENTITY NOT NULL,
    grupo int4 NOT NULL,
    empresa int4 NOT NULL,
    banco int4,
    agencia text,
    conta text,
    dtlancamento timestamp NOT NULL,
    historico text,
    numerodocumento text,
    valor numeric NOT NULL,
    debitocredito text NOT NULL,
    idarquivoedi_importado int8 NOT NULL,
    codigousuario int4,
    dtinc timestamp NOT NULL,
    PRIMARY KEY (id)
);

-- Rows of a CNAB (authorised direct debit, DDA) file, as the generic import writes them.
CREATE TABLE IF NOT EXISTS public.arquivoedi_debitodiretoautorizado (
    id int8 GENERATED BY DEFAULT AS IDENTITY NOT NULL,
    idarquivoedi_importado int8 NOT NULL,
    cnpjcpfcodigocedente text,
    nomecedente text,
    numerotitulo text,
    dtvencimento timestamp,
    valortitulo numeric,
    codigobarra text,
    PRIMARY KEY (id)
);

-- Authorised direct debits (bills the banks registered against the company), each with the account payable of the
-- same creditor, amount and due date when there is one (filial, unidade, sequencia of public.contaapagar).
CREATE TABLE IF NOT EXISTS ixlanor.debitodiretoautorizado (
    id int8 GENERATED BY DEFAULT AS IDENTITY NOT NULL,
    grupo int4 NOT NULL,
    empresa int4 NOT NULL,
    cnpjcpfcodigocedente text NOT NULL,
    nomecedente text,
    numerotitulo text,
    dtvencimento timestamp NOT NULL,
    valortitulo numeric NOT NULL,
    codigobarra text,
    filialcontaapagar int4,
    unidadecontaapagar int4,
    sequenciacontaapagar int4,
    idarquivoedi_importado int8 NOT NULL,
    codigousuario int4,
    dtinc timestamp NOT NULL,
    PRIMARY KEY (id)
);

-- Rows of a VINNF (link between invoices) file: the access keys of the NF-e whose XML the inbound invoice takes.
CREATE TABLE IF NOT EXISTS public.arquivoedi_vinculonotafiscal (
    id int8 GENERATED BY DEFAULT AS IDENTITY NOT NULL,
    idarquivoedi_importado int8 NOT NULL,
    chaveacesso text,
    PRIMARY KEY (id)
);

-- fnc_converte_data(data, mascara, tipocampo): the text of a date (tipocampo 4), time (5) or date and time (6) read
-- by an EDI mask in the PostgreSQL/Oracle notation (DD, MM, MON, YYYY, HH24, MI, SS), as yyyy-MM-dd, HH:mm:ss or
-- yyyy-MM-dd HH:mm:ss, which the caller turns into a DateTime (DAL.Repositorio.EdiTipoRegistroCampo.ConverteData;
-- BLL.JalriVan.CarregaDadosGenerica when DateTime.ParseExact fails, e.g. masks with MON).
CREATE OR REPLACE FUNCTION public.fnc_converte_data(pdata text, pmascara text, ptipocampo int4) RETURNS text AS $$
    SELECT CASE WHEN nullif(trim(pdata), '') IS NULL THEN NULL
        WHEN ptipocampo = 5 THEN to_char(to_timestamp(trim(pdata), pmascara), 'HH24:MI:SS')
        WHEN ptipocampo = 4 THEN to_char(to_timestamp(trim(pdata), pmascara), 'YYYY-MM-DD')
        ELSE to_char(to_timestamp(trim(pdata), pmascara), 'YYYY-MM-DD HH24:MI:SS') END;
$$ LANGUAGE sql;

-- ixlanor.fnc_extratobancario_processar_importacao_arquivoedi(usuario, id, idarquivoediimportado, parametrosadicionais):
-- copies the rows of the pending IIBE files (those of file idarquivoediimportado and of the import layout
-- importacaoedi id, all pending ones when null) from arquivoedi_extratobancario into ixlanor.extratobancario of the
-- layout's company and marks the files processed; a file without rows, or with a row lacking date, amount or D/C,
-- is counted as an error and none of its rows is copied. Returns one row: erro, mensagem, id (last entry written), the last file,
-- files written, files with errors (DAL.Repositorio.ImportacaoEdi.extratoBancarioProcessarImportacaoArquivoEdi;
-- BLL.ImportacaoEdi.chamaFuncaoImportacao, type IIBE).
CREATE OR REPLACE FUNCTION ixlanor.fnc_extratobancario_processar_importacao_arquivoedi(pusuario int4, pid int8,
    pidarquivoediimportado int8, pparametrosadicionais text)
RETURNS TABLE (erro boolean, mensagem text, id int8, idarquivoediimportado int8, countarquivoinserido int4,
    countarquivoerros int4, camposadicionais text) AS $$
#variable_conflict use_column
DECLARE
    varquivo record;
    vultimoid int8;
    vultimoarquivo int8;
    vinseridos int4 := 0;
    verros int4 := 0;
    vmensagens text := '';
BEGIN
    FOR varquivo IN
        SELECT a.id, i.grupo, i.empresa,
            (SELECT count(*) FROM public.arquivoedi_extratobancario x WHERE x.idarquivoedi_importado = a.id) AS linhas,
            (SELECT count(*) FROM public.arquivoedi_extratobancario x WHERE x.idarquivoedi_importado = a.id
                AND (x.dtlancamento IS NULL OR x.valor IS NULL OR upper(x.debitocredito) NOT IN ('C', 'D')
                     OR x.debitocredito IS NULL)) AS invalidas
        FROM public.arquivoedi_importado a
        JOIN public.importacaoedi i ON i.id = a.idimportacaoedi
        JOIN public.editipo t ON t.grupo = i.grupo AND t.empresa = i.empresa AND t.codigo = i.codigoeditipo
        WHERE t.tipo = 'IIBE' AND a.dtalt IS NULL
          AND (pidarquivoediimportado IS NULL OR a.id = pidarquivoediimportado)
          AND (pid IS NULL OR i.id = pid)
        ORDER BY a.id
    LOOP
        vultimoarquivo := varquivo.id;
        IF varquivo.linhas = 0 OR varquivo.invalidas > 0 THEN
            verros := verros + 1;
            vmensagens := vmensagens || 'Arquivo ' || varquivo.id || ': ' || CASE WHEN varquivo.linhas = 0
                THEN 'sem lançamentos.' ELSE varquivo.invalidas || ' lançamento(s) sem data, valor ou débito/crédito.' END
                || ' ';
            UPDATE public.arquivoedi_importado a SET dtalt = now() WHERE a.id = varquivo.id;
            CONTINUE;
        END IF;

        INSERT INTO ixlanor.extratobancario (grupo, empresa, banco, agencia, conta, dtlancamento, historico,
            numerodocumento, valor, debitocredito, idarquivoedi_importado, codigousuario, dtinc)
        SELECT varquivo.grupo, varquivo.empresa, x.banco, x.agencia, x.conta, x.dtlancamento, x.historico,
            x.numerodocumento, x.valor, upper(x.debitocredito), x.idarquivoedi_importado, pusuario, now()
        FROM public.arquivoedi_extratobancario x
        WHERE x.idarquivoedi_importado = varquivo.id
        ORDER BY x.id;

        SELECT max(e.id) INTO vultimoid FROM ixlanor.extratobancario e WHERE e.idarquivoedi_importado = varquivo.id;
        UPDATE public.arquivoedi_importado a SET dtalt = now() WHERE a.id = varquivo.id;
        vinseridos := vinseridos + 1;
    END LOOP;

    RETURN QUERY SELECT verros > 0,
        CASE WHEN vinseridos + verros = 0 THEN 'Nenhum arquivo de extrato bancário pendente.'
             ELSE rtrim(vinseridos || ' arquivo(s) de extrato bancário processado(s), ' || verros || ' com erro. '
                  || vmensagens) END,
        vultimoid, vultimoarquivo, vinseridos, verros, NULL::text;
EXCEPTION WHEN OTHERS THEN
    RETURN QUERY SELECT true, 'Erro ao processar o extrato bancário: ' || SQLERRM, NULL::int8, vultimoarquivo,
        0, 1, NULL::text;
END;
$$ LANGUAGE plpgsql;

-- ixlanor.fnc_debitodiretoautorizado_processar_importacao_arquivoedi(usuario, id, idarquivoediimportado,
-- parametrosadicionais): copies the rows of the pending CNAB files (file idarquivoediimportado, layout importacaoedi
-- id, all pending ones when null) from arquivoedi_debitodiretoautorizado into ixlanor.debitodiretoautorizado of the
-- layout's company, each with the open account payable (no payment date) of the same creditor, amount and due date,
-- and marks the files processed; a file without rows, or with a row lacking creditor, due date or amount, is counted
-- as an error and none of its rows is copied. Returns one row as the bank-statement function
-- (DAL.Repositorio.ImportacaoEdi.debitoDiretoAutorizadoProcessarImportacaoArquivoEdi; type CNAB).
CREATE OR REPLACE FUNCTION ixlanor.fnc_debitodiretoautorizado_processar_importacao_arquivoedi(pusuario int4, pid int8,
    pidarquivoediimportado int8, pparametrosadicionais text)
RETURNS TABLE (erro boolean, mensagem text, id int8, idarquivoediimportado int8, countarquivoinserido int4,
    countarquivoerros int4, camposadicionais text) AS $$
#variable_conflict use_column
DECLARE
    varquivo record;
    vultimoid int8;
    vultimoarquivo int8;
    vinseridos int4 := 0;
    verros int4 := 0;
    vmensagens text := '';
BEGIN
    FOR varquivo IN
        SELECT a.id, i.grupo, i.empresa,
            (SELECT count(*) FROM public.arquivoedi_debitodiretoautorizado x WHERE x.idarquivoedi_importado = a.id) AS linhas,
            (SELECT count(*) FROM public.arquivoedi_debitodiretoautorizado x WHERE x.idarquivoedi_importado = a.id
                AND (x.cnpjcpfcodigocedente IS NULL OR x.dtvencimento IS NULL OR x.valortitulo IS NULL)) AS invalidas
        FROM public.arquivoedi_importado a
        JOIN public.importacaoedi i ON i.id = a.idimportacaoedi
        JOIN public.editipo t ON t.grupo = i.grupo AND t.empresa = i.empresa AND t.codigo = i.codigoeditipo
        WHERE t.tipo = 'CNAB' AND a.dtalt IS NULL
          AND (pidarquivoediimportado IS NULL OR a.id = pidarquivoediimportado)
          AND (pid IS NULL OR i.id = pid)
        ORDER BY a.id
    LOOP
        vultimoarquivo := varquivo.id;
        IF varquivo.linhas = 0 OR varquivo.invalidas > 0 THEN
            verros := verros + 1;
            vmensagens := vmensagens || 'Arquivo ' || varquivo.id || ': ' || CASE WHEN varquivo.linhas = 0
                THEN 'sem títulos.' ELSE varquivo.invalidas || ' título(s) sem cedente, vencimento ou valor.' END || ' ';
            UPDATE public.arquivoedi_importado a SET dtalt = now() WHERE a.id = varquivo.id;
            CONTINUE;
        END IF;

        INSERT INTO ixlanor.debitodiretoautorizado (grupo, empresa, cnpjcpfcodigocedente, nomecedente, numerotitulo,
            dtvencimento, valortitulo, codigobarra, filialcontaapagar, unidadecontaapagar, sequenciacontaapagar,
            idarquivoedi_importado, codigousuario, dtinc)
        SELECT varquivo.grupo, varquivo.empresa, x.cnpjcpfcodigocedente, x.nomecedente, x.numerotitulo, x.dtvencimento,
            x.valortitulo, x.codigobarra, c.filial, c.unidade, c.sequencia, x.idarquivoedi_importado, pusuario, now()
        FROM public.arquivoedi_debitodiretoautorizado x
        LEFT JOIN LATERAL (
            SELECT p.filial, p.unidade, p.sequencia FROM public.contaapagar p
            WHERE p.grupo = varquivo.grupo AND p.empresa = varquivo.empresa
              AND p.cnpjcpfcodigo = x.cnpjcpfcodigocedente AND p.dtpagamento IS NULL
              AND p.dtvencimento::date = x.dtvencimento::date AND p.valortitulo = x.valortitulo
            ORDER BY p.filial, p.unidade, p.sequencia LIMIT 1) c ON true
        WHERE x.idarquivoedi_importado = varquivo.id
        ORDER BY x.id;

        SELECT max(d.id) INTO vultimoid FROM ixlanor.debitodiretoautorizado d WHERE d.idarquivoedi_importado = varquivo.id;
        UPDATE public.arquivoedi_importado a SET dtalt = now() WHERE a.id = varquivo.id;
        vinseridos := vinseridos + 1;
    END LOOP;

    RETURN QUERY SELECT verros > 0,
        CASE WHEN vinseridos + verros = 0 THEN 'Nenhum arquivo de débito direto autorizado pendente.'
             ELSE rtrim(vinseridos || ' arquivo(s) de débito direto autorizado processado(s), ' || verros || ' com erro. '
                  || vmensagens) END,
        vultimoid, vultimoarquivo, vinseridos, verros, NULL::text;
EXCEPTION WHEN OTHERS THEN
    RETURN QUERY SELECT true, 'Erro ao processar o débito direto autorizado: ' || SQLERRM, NULL::int8, vultimoarquivo,
        0, 1, NULL::text;
END;
$$ LANGUAGE plpgsql;

-- ixlanor.fnc_xmlemissaonotafiscalentrada_processar_vinculoedi(usuario, idarquivoedi, tipooperacao,
-- parametrosadicionais): links each access key of the pending VINNF files (file idarquivoedi, all pending ones when
-- null) to its inbound invoice: the notafiscalentrada of the layout's company whose emitter, series and number the
-- 44-digit key carries takes the key (chaveacessonfe) and utilizadoxml = 1 when the NF-e XML of that key is stored
-- (public.xmldocumentoeletronico); tipooperacao 1 (or null) links, other values are refused. The files are marked
-- processed. Returns a row per key (erro when the key, the invoice or the XML is missing; errors first), or one row
-- when nothing is pending (DAL.Repositorio.ImportacaoEdi.xmlEmissaoNotaFiscalEntradaProcessarVinculoEdi;
-- type VINNF).
CREATE OR REPLACE FUNCTION ixlanor.fnc_xmlemissaonotafiscalentrada_processar_vinculoedi(pusuario int4, pidarquivoedi int8,
    ptipooperacao int4, pparametrosadicionais text)
RETURNS TABLE (erro boolean, abortar boolean, mensagem text, grupo int4, empresa int4, filial int4, unidade int4,
    diferenciadornumero int4, serie int4, numero int4, chaveacesso text, camposadicionais text) AS $$
#variable_conflict use_column
DECLARE
    varquivos int8[];
BEGIN
    IF coalesce(ptipooperacao, 1) <> 1 THEN
        RETURN QUERY SELECT true, true, 'Tipo de operação ' || ptipooperacao || ' não tratado no vínculo de notas.',
            NULL::int4, NULL::int4, NULL::int4, NULL::int4, NULL::int4, NULL::int4, NULL::int4, NULL::text, NULL::text;
        RETURN;
    END IF;

    SELECT array_agg(a.id) INTO varquivos
    FROM public.arquivoedi_importado a
    JOIN public.importacaoedi i ON i.id = a.idimportacaoedi
    JOIN public.editipo t ON t.grupo = i.grupo AND t.empresa = i.empresa AND t.codigo = i.codigoeditipo
    WHERE t.tipo = 'VINNF' AND a.dtalt IS NULL AND (pidarquivoedi IS NULL OR a.id = pidarquivoedi);

    IF varquivos IS NULL THEN
        RETURN QUERY SELECT false, false, 'Nenhum arquivo de vínculo entre notas pendente.',
            NULL::int4, NULL::int4, NULL::int4, NULL::int4, NULL::int4, NULL::int4, NULL::int4, NULL::text, NULL::text;
        RETURN;
    END IF;

    RETURN QUERY
    WITH chaves AS (
        SELECT i.grupo, i.empresa, trim(x.chaveacesso) AS chave
        FROM public.arquivoedi_vinculonotafiscal x
        JOIN public.arquivoedi_importado a ON a.id = x.idarquivoedi_importado
        JOIN public.importacaoedi i ON i.id = a.idimportacaoedi
        WHERE x.idarquivoedi_importado = ANY (varquivos)
    ), notas AS (
        SELECT c.grupo, c.empresa, c.chave, n.cnpjcpfcodigo, n.dtemissao, n.filial, n.unidade, n.serie, n.numero,
            EXISTS (SELECT 1 FROM public.xmldocumentoeletronico d
                    WHERE d.grupo = c.grupo AND d.empresa = c.empresa AND d.chaveacesso = c.chave) AS temxml
        FROM chaves c
        LEFT JOIN public.notafiscalentrada n ON c.chave ~ '^[0-9]{44}$'
            AND n.grupo = c.grupo AND n.empresa = c.empresa AND n.cnpjcpfcodigo = substr(c.chave, 7, 14)
            AND n.serie = substr(c.chave, 23, 3)::int4 AND n.numero = substr(c.chave, 26, 9)::int4
    ), vinculadas AS (
        UPDATE public.notafiscalentrada n SET chaveacessonfe = v.chave, utilizadoxml = 1, dtalt = now(),
            codigousuario = coalesce(pusuario, n.codigousuario)
        FROM notas v
        WHERE v.temxml AND n.grupo = v.grupo AND n.empresa = v.empresa AND n.cnpjcpfcodigo = v.cnpjcpfcodigo
          AND n.dtemissao = v.dtemissao AND n.serie = v.serie AND n.numero = v.numero
        RETURNING n.grupo, n.empresa, n.cnpjcpfcodigo, n.dtemissao, n.serie, n.numero
    ), processados AS (
        UPDATE public.arquivoedi_importado a SET dtalt = now() WHERE a.id = ANY (varquivos) RETURNING a.id
    )
    SELECT v.numero IS NULL OR NOT v.temxml, false,
        CASE WHEN v.chave IS NULL OR v.chave !~ '^[0-9]{44}$' THEN 'Chave de acesso inválida: ' || coalesce(v.chave, '(vazia)')
             WHEN v.numero IS NULL THEN 'Nota fiscal de entrada da chave ' || v.chave || ' não encontrada.'
             WHEN NOT v.temxml THEN 'XML da chave ' || v.chave || ' não encontrado.'
             ELSE 'Nota fiscal de entrada vinculada ao XML.' END,
        v.grupo, v.empresa, v.filial, v.unidade, NULL::int4, v.serie, v.numero, v.chave,
        (SELECT count(*) FROM processados)::text || ' arquivo(s) processado(s)'
    FROM notas v
    ORDER BY 1 DESC, v.chave;
END;
$$ LANGUAGE plpgsql;

-- The Google APIs' configuration and its use. The schema has no table for them, so they are
-- created here: manutencao.googleapigeocode holds the key and the Geocoding and Directions URLs, one row per company
-- (grupo, empresa) and the general one (grupo 0, empresa 0); manutencao.googleapigeocode_log a row per use.
CREATE TABLE IF NOT EXISTS manutencao.googleapigeocode (
    id int4 GENERATED BY DEFAULT AS IDENTITY NOT NULL,
    grupo int4 NOT NULL,
    empresa int4 NOT NULL,
    chaveapigoogle text,
    urlgoogleapigeocode text,
    urlgoogleapidirections text,
    dtinc timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (id),
    UNIQUE (grupo, empresa)
);

CREATE TABLE IF NOT EXISTS manutencao.googleapigeocode_log (
    id int4 GENERATED BY DEFAULT AS IDENTITY NOT NULL,
    idgoogleapigeocode int4 NOT NULL,
    usuario int4,
    grupo int4,
    empresa int4,
    origem text,
    metodo text,
    complemento text,
    computador text,
    dtinc timestamp NOT NULL DEFAULT now(),
    PRIMARY KEY (id)
);

-- manutencao.fnc_googleapigeocode_retornar(usuario, grupo, empresa, camposadicionais): the Google key and the
-- Geocoding and Directions URLs of the company, or the general ones when it has none; erro when neither exists
-- (DAL.Repositorio.AboutValsalio.GoogleAPIGeocodeRetornar; Localizacao and BuscaLatLong through
-- WebServicesGratuitos.APIGeoCode; BLL.Mapas.Mapas.direcoes).
CREATE OR REPLACE FUNCTION manutencao.fnc_googleapigeocode_retornar(pusuario int4, pgrupo int4, pempresa int4,
    pcamposadicionais text)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text, idgoogleapigeocode int4, chaveapigoogle text,
    urlgoogleapigeocode text, urlgoogleapidirections text, camposadicionais text) AS $$
    SELECT g.id IS NULL,
        CASE WHEN g.id IS NULL THEN 'Configuração do Google APIGeocode não cadastrada (grupo ' || coalesce(pgrupo, 0)
            || ', empresa ' || coalesce(pempresa, 0) || ').' END,
        NULL::text, g.id, g.chaveapigoogle, g.urlgoogleapigeocode, g.urlgoogleapidirections, pcamposadicionais
    FROM (SELECT 1) p
    LEFT JOIN LATERAL (SELECT * FROM manutencao.googleapigeocode c
                       WHERE (c.grupo = coalesce(pgrupo, 0) AND c.empresa = coalesce(pempresa, 0))
                          OR (c.grupo = 0 AND c.empresa = 0)
                       ORDER BY c.grupo DESC, c.empresa DESC LIMIT 1) g ON true;
$$ LANGUAGE sql;

-- manutencao.fnc_googleapigeocode_processar(usuario, grupo, empresa, idgoogleapigeocode, origem, metodo,
-- complemento, computador, camposadicionais): logs one use of the configuration idgoogleapigeocode and returns the
-- log row's id; erro when the configuration does not exist (DAL.Repositorio.AboutValsalio.GoogleAPIGeocodeProcessar;
-- WebServicesGratuitos.APIGeoCode).
CREATE OR REPLACE FUNCTION manutencao.fnc_googleapigeocode_processar(pusuario int4, pgrupo int4, pempresa int4,
    pidgoogleapigeocode int4, porigem text, pmetodo text, pcomplemento text, pcomputador text, pcamposadicionais text)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text, idgoogleapigeocodelog int4, camposadicionais text) AS $$
DECLARE
    vid int4;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM manutencao.googleapigeocode g WHERE g.id = pidgoogleapigeocode) THEN
        RETURN QUERY SELECT true, 'Configuração do Google APIGeocode ' || coalesce(pidgoogleapigeocode::text, '(vazia)')
            || ' não encontrada.', NULL::text, NULL::int4, pcamposadicionais;
        RETURN;
    END IF;
    INSERT INTO manutencao.googleapigeocode_log (idgoogleapigeocode, usuario, grupo, empresa, origem, metodo, complemento, computador)
    VALUES (pidgoogleapigeocode, pusuario, pgrupo, pempresa, porigem, pmetodo, pcomplemento, pcomputador)
    RETURNING id INTO vid;
    RETURN QUERY SELECT false, NULL::text, NULL::text, vid, pcamposadicionais;
END;
$$ LANGUAGE plpgsql;

-- importacaoedi and ediautomatico: the functions of the scheduled EDI import (Servicos.exe importacaoedi: the
-- importers BLL.JalriVan.Comprovante and CTF, then CTF.processa) and of the automatic EDI (Servicos.exe ediautomatico).

-- ixlanor.fnc_documento_notafiscal_processar_comprovantedigital(acao, usuario, tipodocumento, grupo, empresa, filial,
-- unidade, diferenciadornumero, serie, numero, numeronotafiscal, sequencianotafiscal, emissor, dtemissao,
-- parametrosadicionais): the delivery proof of a freight document (conhecimento) arrived; acao 'A' stamps its delivery
-- date (dtentrega, kept when already given) and its change; erro when the document does not exist or acao is another
-- (DAL.Repositorio.Arquivo.ArquivoBinario.AtualizaDtComprovanteDigital; BLL.JalriVan.Comprovante.importa).
CREATE OR REPLACE FUNCTION ixlanor.fnc_documento_notafiscal_processar_comprovantedigital(pacao text, pusuario int4,
    ptipodocumento int4, pgrupo int4, pempresa int4, pfilial int4, punidade int4, pdiferenciadornumero int4, pserie int4,
    pnumero int4, pnumeronotafiscal int4, psequencianotafiscal int4, pemissor text, pdtemissao timestamp,
    pparametrosadicionais text)
RETURNS TABLE (erro boolean, mensagem text, grupo int4, empresa int4, filial int4, unidade int4, diferenciadornumero int4,
    serie int4, numero int4, sequencianotafiscal int4, numeronotafiscal int4, camposadicionais text) AS $$
    WITH atualizado AS (
        UPDATE public.conhecimento c SET dtentrega = coalesce(c.dtentrega, now()), dtalt = now(),
            codigousuario = coalesce(pusuario, c.codigousuario)
        WHERE pacao = 'A' AND c.grupo = pgrupo AND c.empresa = pempresa AND c.filial = pfilial AND c.unidade = punidade
          AND c.diferenciadornumero = pdiferenciadornumero AND c.serie = pserie AND c.numero = pnumero
        RETURNING c.grupo, c.empresa, c.filial, c.unidade, c.diferenciadornumero, c.serie, c.numero
    )
    SELECT a.numero IS NULL,
        CASE WHEN pacao IS DISTINCT FROM 'A' THEN 'Ação ' || coalesce(pacao, '(vazia)') || ' não tratada.'
             WHEN a.numero IS NULL THEN format('Documento %s-%s-%s-%s-%s-%s-%s não encontrado.', pgrupo, pempresa, pfilial,
                 punidade, pdiferenciadornumero, pserie, pnumero)
             ELSE 'Data do comprovante digital atualizada.' END,
        a.grupo, a.empresa, a.filial, a.unidade, a.diferenciadornumero, a.serie, a.numero, psequencianotafiscal,
        pnumeronotafiscal, pparametrosadicionais
    FROM (SELECT 1) p LEFT JOIN atualizado a ON true;
$$ LANGUAGE sql;

-- fnc_manifesto_buscaultimo_veiculo(grupo, empresa, filial, unidade, veiculo, periodo, grupo, empresa, filial,
-- unidade, diferenciadornumero and numero of a chartering): the vehicle's last manifest (public.manifesto, not
-- cancelled) issued up to the period's date, of the company and, when given, of the chartering, with its route
-- (trajeto); no row when there is none (DAL.Repositorio.Trajeto.buscaUltimoVeiculo; BLL.JalriVan.CTF.importa:
-- the cost centre of the route).
CREATE OR REPLACE FUNCTION public.fnc_manifesto_buscaultimo_veiculo(pgrupo int4, pempresa int4, pfilial int4,
    punidade int4, pveiculo text, pperiodo timestamp, pgrupoafretamento int4, pempresaafretamento int4,
    pfilialafretamento int4, punidadeafretamento int4, pdiferenciadornumeroafretamento int4, pnumeroafretamento int4)
RETURNS TABLE (grupo int4, empresa int4, filial int4, unidade int4, diferenciadornumero int4, serie int4, numero int4,
    trajeto int4) AS $$
    SELECT m.grupo, m.empresa, m.filial, m.unidade, m.diferenciadornumero, m.serie, m.numero, m.trajeto
    FROM public.manifesto m
    WHERE m.grupo = pgrupo AND m.empresa = pempresa AND m.veiculo = pveiculo AND m.dtcancelamento IS NULL
      AND m.dtemissao < pperiodo::date + 1
      AND (pfilialafretamento IS NULL OR m.filialafretamento = pfilialafretamento)
      AND (punidadeafretamento IS NULL OR m.unidadeafretamento = punidadeafretamento)
      AND (pdiferenciadornumeroafretamento IS NULL OR m.diferenciadornumeroafretamento = pdiferenciadornumeroafretamento)
      AND (pnumeroafretamento IS NULL OR m.numeroafretamento = pnumeroafretamento)
    ORDER BY m.dtemissao DESC, m.numero DESC
    LIMIT 1;
$$ LANGUAGE sql;

-- fnc_ixlanor_processa_notafiscalsimples_ctf(id, sequenciaprogramacao): turns a pending pre-invoice that the CTF import
-- wrote (public.pre_notafiscalsimples status 1, with its items) into a simplified inbound invoice
-- (public.notafiscalsimples, next sequencia of its company keys, and its items) and marks the pre-invoice processed
-- (status 2, dtprocessado); returns the outcome (DAL.Repositorio.PreNotaFiscalSimples.fncProcessaNotaSimples;
-- BLL.JalriVan.CTF.processa). Flags of the invoice that the pre-invoice does not carry are 2 (no), an EDI toll 1.
CREATE OR REPLACE FUNCTION public.fnc_ixlanor_processa_notafiscalsimples_ctf(pid int4, psequenciaprogramacao int4)
RETURNS text AS $$
DECLARE
    p public.pre_notafiscalsimples;
    vsequencia int4;
BEGIN
    SELECT * INTO p FROM public.pre_notafiscalsimples WHERE id = pid AND status = 1 FOR UPDATE;
    IF NOT FOUND THEN
        RETURN 'Pré-nota fiscal simples ' || pid || ' não encontrada ou já processada.';
    END IF;
    SELECT coalesce(max(n.sequencia), 0) + 1 INTO vsequencia FROM public.notafiscalsimples n
    WHERE n.grupo = p.grupo AND n.empresa = p.empresa AND n.filial = p.filial AND n.unidade = p.unidade
      AND n.diferenciadorsequencia = p.diferenciadorsequencia;
    INSERT INTO public.notafiscalsimples (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia, dtemissao,
        dtentrada, dtinc, codigousuario, semaforo, tipodocumento, fornecedor, numero, veiculo, cnpjcpfcodigoveiculo,
        empresalocado, filiallocado, unidadelocado, tipofrota, motorista, quantidadetotalcombustivel, moedautilizada,
        valortotal, valordesconto, valorapagar, condicaopagamento, cavalo, formapagamento, marcador, marcadoranterior,
        custoveiculo, serasubstituidanotafiscalentrada, filialproprietaria, usuarioemissor, gerarparcela,
        marcadorrefrigeracao, tipoinclusao, atividadeveiculo, tiponotafiscal, informarequipamentorefrigeracaoitem,
        equipamentorefrigeracao, formapagamento1, pedagioimportadoedi, tanquecheio, encerramentomedia,
        vincularnotafiscalentrada, contabilizacaobackground)
    VALUES (p.grupo, p.empresa, p.filial, p.unidade, p.diferenciadorsequencia, vsequencia, p.dtemissao,
        coalesce(p.dtentrada, now()), now(), p.codigousuario, 0, p.tipodocumento, p.fornecedor, p.numero, p.veiculo,
        p.cnpjcpfcodigoveiculo, p.empresalocado, p.filiallocado, p.unidadelocado, p.tipofrota, p.motorista,
        p.quantidadetotalcombustivel, p.moedautilizada, p.valortotal, p.valordesconto, p.valorapagar, p.condicaopagamento,
        p.cavalo, coalesce(p.formapagamento, 0), p.marcador, p.marcadoranterior, coalesce(p.custoveiculo, 2), 2,
        p.filialproprietaria, p.usuarioemissor, 1, p.marcadorrefrigeracao, 2, p.atividadeveiculo, p.tiponotafiscal, 2,
        p.equipamentorefrigeracao, coalesce(p.formapagamento, 0), CASE WHEN p.tipo = 3 THEN 1 ELSE 2 END, 2, 2, 2, 2);
    INSERT INTO public.notafiscalsimples_item (grupo, empresa, filial, unidade, diferenciadorsequencia, sequencia,
        sequenciaitem, dtinc, bombacombustivel, produto, cor, tamanho, departamento, secao, localizacao, grupoproduto,
        subgrupoproduto, basepara, quantidade, valorunitario, valordesconto, valortotal, reduzido, centrocusto, percdesconto,
        complementodescricaoproduto, tipocombustivel, marcadorbombacombustivel, quantidadeestoque,
        compoesomentecustoacertoviagem, combustivelrefrigeracaopara, valorunitariocustomedio, equipamentorefrigeracao,
        ratearcentrocusto)
    SELECT p.grupo, p.empresa, p.filial, p.unidade, p.diferenciadorsequencia, vsequencia, i.sequenciaitem, now(),
        i.bombacombustivel, i.produto, i.cor, i.tamanho, i.departamento, i.secao, i.localizacao, i.grupoproduto,
        i.subgrupoproduto, i.basepara, i.quantidade, i.valorunitario, i.valordesconto, i.valortotal, i.reduzido,
        i.centrocusto, i.percdesconto, i.complementodescricaoproduto, coalesce(i.tipocombustivel, 0),
        i.marcadorbombacombustivel, i.quantidadeestoque, 2, coalesce(i.combustivelrefrigeracaopara, 0),
        i.valorunitariocustomedio, i.equipamentorefrigeracao, 2
    FROM public.pre_notafiscalsimples_item i WHERE i.idnota = pid;
    UPDATE public.pre_notafiscalsimples SET status = 2, dtprocessado = now(), dtalt = now() WHERE id = pid;
    RETURN format('Nota fiscal simples %s-%s-%s-%s-%s-%s gerada.', p.grupo, p.empresa, p.filial, p.unidade,
        p.diferenciadorsequencia, vsequencia);
END;
$$ LANGUAGE plpgsql;

-- fnc_ediautomatico_log_gerar(): the runs of the automatic EDIs that are due (DAL.Repositorio.FuncaoSchema.
-- EdiAutomaticoLogGerar; BLL.EdiAutomaticoLog.geraIntervalo): for each active EDI (public.ediautomatico,
-- ativoinativo 1, not inactivated, tipo 1 or 2) and each of its programmings (ediautomatico_programacao) due today
-- (weekday flag 1, dia/mes/ano when given) whose time (hora, any when null) has come and which has no run logged since
-- then, a public.ediautomatico_log row: the next sequencialog of the EDI, its file name, file to generate (situacaoarquivo
-- 2), e-mail and FTP to send (2) when the EDI has a recipient, the EDI's subject and text. Returns how many were generated.
CREATE OR REPLACE FUNCTION public.fnc_ediautomatico_log_gerar() RETURNS text AS $$
    WITH devidas AS (
        SELECT e.grupo, e.empresa, e.sequencia, p.sequenciaprogramacao, e.nomearquivo, e.emaildestinatario,
            e.servidorftpdestinatario, e.assuntoemail, e.textoemail,
            row_number() OVER (PARTITION BY e.grupo, e.empresa, e.sequencia ORDER BY p.sequenciaprogramacao) AS ordem
        FROM public.ediautomatico e
        JOIN public.ediautomatico_programacao p ON p.grupo = e.grupo AND p.empresa = e.empresa AND p.sequencia = e.sequencia
        WHERE e.ativoinativo = 1 AND e.dtinativo IS NULL AND e.tipo IN (1, 2)
          AND (ARRAY[p.domingo, p.segunda, p.terca, p.quarta, p.quinta, p.sexta, p.sabado])[extract(dow FROM now())::int + 1] = 1
          AND (p.dia IS NULL OR p.dia = extract(day FROM now())) AND (p.mes IS NULL OR p.mes = extract(month FROM now()))
          AND (p.ano IS NULL OR p.ano = extract(year FROM now()))
          AND coalesce(p.hora, '00:00') <= localtime
          AND NOT EXISTS (SELECT 1 FROM public.ediautomatico_log l WHERE l.grupo = e.grupo AND l.empresa = e.empresa
              AND l.sequencia = e.sequencia AND l.sequenciaprogramacao = p.sequenciaprogramacao
              AND l.dtinclusao >= current_date + coalesce(p.hora, '00:00'))
    ), gerados AS (
        INSERT INTO public.ediautomatico_log (grupo, empresa, sequencia, sequencialog, dtinc, sequenciaprogramacao,
            nomearquivo, situacaoarquivo, situacaoemail, situacaoftp, dtinclusao, assuntoemail, textoemail)
        SELECT d.grupo, d.empresa, d.sequencia, coalesce((SELECT max(l.sequencialog) FROM public.ediautomatico_log l
                WHERE l.grupo = d.grupo AND l.empresa = d.empresa AND l.sequencia = d.sequencia), 0) + d.ordem,
            now(), d.sequenciaprogramacao, d.nomearquivo, 2,
            CASE WHEN coalesce(d.emaildestinatario, '') <> '' THEN 2 END,
            CASE WHEN coalesce(d.servidorftpdestinatario, '') <> '' THEN 2 END, now(), d.assuntoemail, d.textoemail
        FROM devidas d
        RETURNING 1
    )
    SELECT count(*) || ' execução(ões) de EDI automático gerada(s).' FROM gerados;
$$ LANGUAGE sql;

-- ralvarel and norvetor: the functions their passes reach.
-- fnc_ralvarel_buscadocumentos(): the documents pending for Ralvarel (arquivo.ralvarel_exportacaoarquivo in situacao 1,
-- the sent ones are 2), each with its file (arquivo.arquivobinario, idarquivodigital its id); no column holds a
-- position, so latitude and longitude stay empty (DAL.Repositorio.Arquivo.ArquivoBinario.buscaDocumentosEnvioRalvarel;
-- Ralvarel.buscaDocumentosEnvioRalvarel).
CREATE OR REPLACE FUNCTION public.fnc_ralvarel_buscadocumentos()
RETURNS TABLE (id int8, idarquivodigital int8, codigocadastro text, codigocadastrorecebedor text, placaveiculo text,
    nomearquivo text, conteudoarquivo bytea, chaveacessodocumento text, idequipamento text, latitude text, longitude text) AS $$
    SELECT r.id, coalesce(r.idarquivobinario, 0), r.codigocadastrofilial::text, r.codigocadastromotorista::text, r.placaveiculo,
        coalesce(r.nomearquivo, b.nomearquivo)::text, b.conteudoarquivo, r.chaveacesso::text, r.idequipamento, NULL::text, NULL::text
    FROM arquivo.ralvarel_exportacaoarquivo r
    LEFT JOIN arquivo.arquivobinario b ON b.id = r.idarquivobinario
    WHERE r.situacao = 1
    ORDER BY r.id;
$$ LANGUAGE sql;

-- manutencao.fnc_informacoes_servico(): the active services this installation registers (manutencao.gerenciamentoservico),
-- as the NorveTor report sends them; no column records a service's errors, so servicocomerro stays empty
-- (DAL.Repositorio.ClienteServico.buscaInformacoesServico; Cliente.integraCliente).
CREATE OR REPLACE FUNCTION manutencao.fnc_informacoes_servico()
RETURNS TABLE (codigoservico int4, nome text, descricao text, versao text, dtultimaexecucao timestamp, tipo int4,
    status int4, servicocomerro int4) AS $$
    SELECT s.codigoservico, s.nome, s.descricao, s.versao, s.dtultimaexecucao, s.tipo, s.status, NULL::int4
    FROM manutencao.gerenciamentoservico s
    WHERE s.ativoinativo = 1
    ORDER BY s.codigoservico;
$$ LANGUAGE sql;

-- email and preexportacao: the functions of the occurrence e-mail queue and of the pre-export packs.

-- fnc_ocorrencia_processar_motafilaemail_posicaoveiculo(id): the body of a queued occurrence e-mail
-- (public.ocorrencia_filaemail); when its occurrence informs the vehicle position (ocorrencia.informarposicionamentoveiculo = 1)
-- and it names a manifest with a vehicle, the body ends with the link to that vehicle's position on the company's portal
-- (empresa_configuracao.urlportal). DAL.Repositorio.OcorrenciaEmailConfiguracao.buscaLinkPosicaoVeiculo;
-- GeracaoEmailOcorrencia.gerarMensagem.
CREATE OR REPLACE FUNCTION public.fnc_ocorrencia_processar_motafilaemail_posicaoveiculo(pidocorrenciafilaemail int8) RETURNS text AS $$
    SELECT coalesce(f.emailconteudo, '') || coalesce(' ' || rtrim(c.urlportal, '/') || '/posicaoveiculo/' || m.veiculo, '')
    FROM public.ocorrencia_filaemail f
    LEFT JOIN public.ocorrencia o ON o.grupo = f.grupo AND o.empresa = f.empresa AND o.codigo = f.ocorrencia
    LEFT JOIN public.manifesto m ON o.informarposicionamentoveiculo = 1 AND m.grupo = f.grupomanifesto
        AND m.empresa = f.empresamanifesto AND m.filial = f.filialmanifesto AND m.unidade = f.unidademanifesto
        AND m.diferenciadornumero = f.diferenciadornumeromanifesto AND m.serie = f.seriemanifesto
        AND m.numero = f.numerosequenciamanifesto
    LEFT JOIN public.empresa_configuracao c ON c.grupo = f.grupo AND c.empresa = f.empresa
    WHERE f.id = pidocorrenciafilaemail;
$$ LANGUAGE sql;

-- fnc_documentoeletronico_exportarxml(tipodocumento, chaveacesso, finalidade, sequenciacorrecao, flags): the XML of an
-- electronic document kept in public.xmldocumentoeletronico, by access key (and type when the row has one); finalidade 1
-- the issue XML, any other the cancellation (only of a cancelled document: its protocol, date and reason).
-- DAL.Repositorio.Arquivo.PreExportacaoArquivoComposicao.buscaXML; PreExportacaoArquivo.GerarXML.
CREATE OR REPLACE FUNCTION public.fnc_documentoeletronico_exportarxml(ptipodocumento int4, pchaveacesso text,
    pfinalidade int4, psequenciacorrecao int2, pflags text) RETURNS TABLE (chaveacesso text, conteudoxml text) AS $$
    SELECT x.chaveacesso,
        CASE WHEN pfinalidade = 1 THEN x.conteudoxml
             ELSE '<cancelamento><chave>' || x.chaveacesso || '</chave><protocolo>' || coalesce(x.numeroprotocolocancelamento::text, '')
                  || '</protocolo><data>' || to_char(x.dtcancelamento, 'YYYY-MM-DD"T"HH24:MI:SS') || '</data><motivo>'
                  || coalesce(x.motivocancelamento, '') || '</motivo></cancelamento>' END
    FROM public.xmldocumentoeletronico x
    WHERE x.chaveacesso = pchaveacesso AND coalesce(x.tipodocumento, ptipodocumento) = ptipodocumento
      AND (pfinalidade = 1 OR x.dtcancelamento IS NOT NULL)
    ORDER BY x.dtinc DESC NULLS LAST
    LIMIT 1;
$$ LANGUAGE sql;

-- fnc_cartacorrecao_exportar_xml(grupo, empresa, filial, unidade, diferenciadornumero, numero): the XML of the latest
-- correction letter (type 59 in public.xmldocumentoeletronico) of the CT-e (public.conhecimento) with these keys, by its
-- access key. DAL.Repositorio.Arquivo.PreExportacaoArquivoComposicao.CartaCorrecaoBuscaXML; GerarXML (type 59).
CREATE OR REPLACE FUNCTION public.fnc_cartacorrecao_exportar_xml(pgrupo int4, pempresa int4, pfilial int4, punidade int4,
    pdiferenciadornumero int4, pnumero int4) RETURNS TABLE (chaveacesso text, conteudoxml text, nomearquivo text) AS $$
    SELECT c.chaveacessocte::text, x.conteudoxml, c.chaveacessocte || '-cce.xml'
    FROM public.conhecimento c
    JOIN public.xmldocumentoeletronico x ON x.grupo = c.grupo AND x.empresa = c.empresa
        AND x.chaveacesso = c.chaveacessocte AND x.tipodocumento = 59
    WHERE c.grupo = pgrupo AND c.empresa = pempresa AND c.filial = pfilial AND c.unidade = punidade
      AND c.diferenciadornumero = pdiferenciadornumero AND c.numero = pnumero
    ORDER BY x.dtinc DESC NULLS LAST
    LIMIT 1;
$$ LANGUAGE sql;

-- The tracker macros of Sascar (Rastreadora ObterMacros → BLL.Rastreadoras.Sascar) and the pickup
-- data sent to EvneRa (IntegracaoEvneRa EnviarColeta → ObroMex.EvneRa.Coleta).

-- The macros (predefined messages) of each tracker's keyboards as its administrator sends them: the schema has no
-- such table, so it is created here (as manutencao.sequencia is for fnc_sequence).
CREATE TABLE IF NOT EXISTS ixlanor.rastreadora_macro (
    idrastreadora int4 NOT NULL,
    codigomacro int4 NOT NULL,
    descricao text,
    dtinc timestamp NOT NULL,
    PRIMARY KEY (idrastreadora, codigomacro)
);

-- ixlanor.fnc_geradados_macrorastreadora(grupo, empresa, idrastreadora): what the web service of the tracker needs:
-- login, password and the new password to set of the company's public.rastreadora_configuracao row, the production
-- URL of the tracker (public.rastreadora_urlwebservice) and the company's proxy (ixlanor.empresa_configuracao, '' and
-- 0 when none), and the configuration's id; erro when the company has no configuration for the tracker
-- (DAL.Repositorio.Rastreadora.GeraDadosMacro; BLL.Rastreadoras.Sascar.ObterMacros).
CREATE OR REPLACE FUNCTION ixlanor.fnc_geradados_macrorastreadora(pgrupo int4, pempresa int4, pidrastreadora int4)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text, usuario text, senha text, novasenha text,
    urlproducao text, enderecoservidorproxy text, portaservidorproxy int4, usuarioservidorproxy text,
    senhaservidorproxy text, idrastreadoraconfiguracao int4) AS $$
BEGIN
    RETURN QUERY SELECT false, NULL::text, NULL::text, r.usuario, r.senha, r.novasenha, u.urlproducao,
        coalesce(e.enderecoservidorproxy, ''), coalesce(e.portaservidorproxy, 0), coalesce(e.usuarioservidorproxy, ''),
        coalesce(e.senhaservidorproxy, ''), r.id
    FROM public.rastreadora_configuracao r
    LEFT JOIN public.rastreadora_urlwebservice u ON u.idrastreadora = r.idrastreadora
    LEFT JOIN ixlanor.empresa_configuracao e ON e.grupo = r.grupo AND e.empresa = r.empresa
    WHERE r.grupo = pgrupo AND r.empresa = pempresa AND r.idrastreadora = pidrastreadora
    ORDER BY r.id, u.id, e.id
    LIMIT 1;
    IF NOT FOUND THEN
        RETURN QUERY SELECT true, format('Configuração da rastreadora %s não encontrada para o grupo %s, empresa %s.',
            pidrastreadora, pgrupo, pempresa), NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, ''::text, 0,
            ''::text, ''::text, 0;
    END IF;
END $$ LANGUAGE plpgsql;

-- ixlanor.fnc_processa_macrosrastreadora(idrastreadora, codigomacro, descricaomacro, deletarregistros): stores one
-- macro of the tracker, first clearing the tracker's macros when deletarregistros (the first macro of a download)
-- (DAL.Repositorio.Rastreadora.ProcessaMacrosAdmnistradora; BLL.Rastreadoras.Sascar.ObterMacros).
CREATE OR REPLACE FUNCTION ixlanor.fnc_processa_macrosrastreadora(pidrastreadora int4, pcodigomacro int4,
    pdescricaomacro text, pdeletarregistros boolean)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text) AS $$
    DELETE FROM ixlanor.rastreadora_macro m WHERE pdeletarregistros AND m.idrastreadora = pidrastreadora;
    INSERT INTO ixlanor.rastreadora_macro (idrastreadora, codigomacro, descricao, dtinc)
    VALUES (pidrastreadora, pcodigomacro, pdescricaomacro, now())
    ON CONFLICT (idrastreadora, codigomacro) DO UPDATE SET descricao = EXCLUDED.descricao, dtinc = EXCLUDED.dtinc;
    SELECT false, NULL::text, NULL::text;
$$ LANGUAGE sql;

-- ixlanor.fnc_atualizasenha_rastreadoraconfiguracao(idconfigrastreadora, senha): the password the tracker accepted
-- becomes the configuration's password and the new password to set is cleared; erro when the configuration does not
-- exist (DAL.Repositorio.Rastreadora.AtualizaSenhaConfiguracaoRastreadora; BLL.Rastreadoras.Sascar.TrocarSenhaSascar).
CREATE OR REPLACE FUNCTION ixlanor.fnc_atualizasenha_rastreadoraconfiguracao(pidconfigrastreadora int4, psenha text)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text) AS $$
BEGIN
    UPDATE public.rastreadora_configuracao r SET senha = psenha, novasenha = NULL WHERE r.id = pidconfigrastreadora;
    IF NOT FOUND THEN
        RETURN QUERY SELECT true, format('Configuração da rastreadora %s não encontrada.', pidconfigrastreadora), NULL::text;
    ELSE
        RETURN QUERY SELECT false, NULL::text, NULL::text;
    END IF;
END $$ LANGUAGE plpgsql;

-- manutencao.fnc_integracao_evnera_coleta_select(idintegracao): the data of the pickup (public.coleta) of an
-- integration row (manutencao.integracaoevnera_coleta) as EvneRa takes it: its key grupo-empresa-filial-unidade-
-- diferenciadornumero-serie-numero (the key EvneRa sends back in ReceberAssociacaoColeta), sender (remetente, also the
-- shipper), carrier (the filial's CNPJ), driver, dates, goods, weights and the receiver's address (public.cadastro);
-- the amounts the pickup lacks are 0; erro when the row or the pickup does not exist
-- (DAL.Repositorio.Manutencao.IntegracaoEvneRa_Coleta.FncIntegracaoEvneraColetaSelect; ObroMex.EvneRa.Coleta).
CREATE OR REPLACE FUNCTION manutencao.fnc_integracao_evnera_coleta_select(pidintegracao int8)
RETURNS TABLE (erro boolean, mensagem text, exceptioncontext text, chavedocumento text, cnpjremetente text,
    cnpjtransportadora text, cpfmotorista text, numeropedidocoleta int8, seriepedidocoleta int4,
    datahoracoleta timestamp, horainicialclientecoletar text, horafinalclientecoletar text, especiemercadoria text,
    quantidade numeric, razaodestinatario text, endercodestinatario text, numerodestinatario text,
    complementodestinatario text, cidadedestinatario text, ufdestinatario text, bairrodestinatario text, trajeto text,
    datahoraentregaprevista timestamp, naturezamercadoria text, metragemcubica numeric, peso numeric,
    pesoliquido numeric, pesocubado numeric, valormercadoria numeric, qtdpallets int4, qtdajudantes int4,
    nomeembarcador text, veiculocoleta text, codigoembarcador text) AS $$
BEGIN
    RETURN QUERY SELECT false, NULL::text, NULL::text,
        concat_ws('-', c.grupo, c.empresa, c.filial, c.unidade, c.diferenciadornumero, c.serie, c.numero),
        c.remetente, f.cnpj::text, c.motorista, c.numero::int8, c.serie, coalesce(c.dtcoletar, c.dtemissao),
        to_char(c.dtcoletar, 'HH24:MI'), to_char(c.dtdeadline, 'HH24:MI'), NULL::text, coalesce(c.quantidade, 0),
        d.razaosocial::text, d.endereco::text, d.numero::text, d.complemento::text, d.cidade::text, d.uf::text,
        d.bairro::text, coalesce(t.descricao::text, c.rota), c.dtprevisaoentrega, c.mercadorias, coalesce(c.m3, 0),
        coalesce(c.pesobruto, c.peso, 0), coalesce(c.peso, 0), coalesce(c.pesocubado, 0),
        coalesce(c.valortotalmercadoria, 0), NULL::int4, c.quantidadeajudantes::int4, r.razaosocial::text, c.veiculo,
        c.remetente
    FROM manutencao.integracaoevnera_coleta i
    JOIN public.coleta c ON c.grupo = i.grupo AND c.empresa = i.empresa AND c.filial = i.filial AND c.unidade = i.unidade
        AND c.diferenciadornumero = i.diferenciadornumero AND c.serie = i.serie AND c.numero = i.numero
    LEFT JOIN public.filial f ON f.grupo = c.grupo AND f.empresa = c.empresa AND f.codigo = c.filial
    LEFT JOIN public.cadastro d ON d.codigo = c.destinatario
    LEFT JOIN public.cadastro r ON r.codigo = c.remetente
    LEFT JOIN public.trajeto t ON t.grupo = c.grupo AND t.empresa = c.empresa AND t.codigo = c.trajeto
    WHERE i.id = pidintegracao;
    IF NOT FOUND THEN
        RETURN QUERY SELECT true, format('Integração %s ou sua coleta não encontrada.', pidintegracao), NULL::text,
            NULL::text, NULL::text, NULL::text, NULL::text, 0::int8, 0, NULL::timestamp, NULL::text, NULL::text,
            NULL::text, 0::numeric, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text, NULL::text,
            NULL::text, NULL::timestamp, NULL::text, 0::numeric, 0::numeric, 0::numeric, 0::numeric, 0::numeric,
            NULL::int4, NULL::int4, NULL::text, NULL::text, NULL::text;
    END IF;
END $$ LANGUAGE plpgsql;
