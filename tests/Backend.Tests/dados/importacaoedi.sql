-- Test data of JalriVan ExecutarGenerica: three EDI layouts of grupo 1, empresa 1 and their import
-- configurations (IIBE delimited ';' bank statement, CNAB positional direct debit, VINNF delimited link of NF-e keys),
-- the stored files, an open account payable the direct debit matches and an inbound invoice with its NF-e XML that the
-- VINNF key links. Ids >= 700000. Re-runnable: clears its rows first.
BEGIN;

-- clear the previous run (the files' arquivoedi_importado ids come from fnc_sequence, so they are found by layout)
DELETE FROM ixlanor.extratobancario WHERE idarquivoedi_importado IN
    (SELECT id FROM public.arquivoedi_importado WHERE idimportacaoedi BETWEEN 700001 AND 700003);
DELETE FROM ixlanor.debitodiretoautorizado WHERE idarquivoedi_importado IN
    (SELECT id FROM public.arquivoedi_importado WHERE idimportacaoedi BETWEEN 700001 AND 700003);
DELETE FROM public.arquivoedi_extratobancario WHERE idarquivoedi_importado IN
    (SELECT id FROM public.arquivoedi_importado WHERE idimportacaoedi BETWEEN 700001 AND 700003);
DELETE FROM public.arquivoedi_debitodiretoautorizado WHERE idarquivoedi_importado IN
    (SELECT id FROM public.arquivoedi_importado WHERE idimportacaoedi BETWEEN 700001 AND 700003);
DELETE FROM public.arquivoedi_vinculonotafiscal WHERE idarquivoedi_importado IN
    (SELECT id FROM public.arquivoedi_importado WHERE idimportacaoedi BETWEEN 700001 AND 700003);
DELETE FROM public.arquivoedi_importado WHERE idimportacaoedi BETWEEN 700001 AND 700003;
DELETE FROM public.importacaoedi_campo_tabela WHERE id BETWEEN 700001 AND 700099;
DELETE FROM public.importacaoedi_quebra WHERE id BETWEEN 700001 AND 700099;
DELETE FROM public.importacaoedi WHERE id BETWEEN 700001 AND 700003;
DELETE FROM public.editipo_registro_campo WHERE grupo = 1 AND empresa = 1 AND codigo BETWEEN 700001 AND 700003;
DELETE FROM public.editipo_registro WHERE grupo = 1 AND empresa = 1 AND codigo BETWEEN 700001 AND 700003;
DELETE FROM public.editipo WHERE grupo = 1 AND empresa = 1 AND codigo BETWEEN 700001 AND 700003;
DELETE FROM arquivo.arquivobinario WHERE id BETWEEN 700001 AND 700003;
DELETE FROM public.contaapagar WHERE grupo = 1 AND empresa = 1 AND sequencia = 700001;
DELETE FROM public.notafiscalentrada WHERE grupo = 1 AND empresa = 1 AND cnpjcpfcodigo = '12345678000199' AND numero = 700001;
DELETE FROM public.xmldocumentoeletronico WHERE grupo = 1 AND empresa = 1 AND filial = 1 AND sequencia = 700001;

-- layouts: estruturadados 2 = delimited, 1 = positional
INSERT INTO public.editipo (grupo, empresa, codigo, dtinc, tipo, descricao, versao, ativoinativo, numeroenderecocamposeparado,
    estruturadados, removercabecalho, delimitadorvalores, arquivoestruturado) VALUES
    (1, 1, 700001, now(), 'IIBE', 'Extrato bancário CSV (teste)', '1', 1, 0, 2, 1, ';', 0),
    (1, 1, 700002, now(), 'CNAB', 'Débito direto autorizado posicional (teste)', '1', 1, 0, 1, 0, NULL, 0),
    (1, 1, 700003, now(), 'VINNF', 'Vínculo de notas por chave de acesso (teste)', '1', 1, 0, 2, 0, ';', 0);

INSERT INTO public.editipo_registro (grupo, empresa, codigo, sequencia, codigoregistro, dtinc, descricao, tiporegistro) VALUES
    (1, 1, 700001, 1, '1', now(), 'Lançamento', 1),
    (1, 1, 700002, 1, '0', now(), 'Header', 0),
    (1, 1, 700002, 2, '1', now(), 'Título', 1),
    (1, 1, 700002, 3, '9', now(), 'Trailer', 9),
    (1, 1, 700003, 1, '1', now(), 'Chave de acesso', 1);

-- fields: tipocamposql 1 int, 2 decimal, 3 alfa, 4 date; identificadorregistro 1 = the record's code
INSERT INTO public.editipo_registro_campo (grupo, empresa, codigo, numerocampo, sequencia, dtinc, descricao, tamanho,
    posicaoinicial, posicaofinal, tipocampo, obrigatorio, mascara, precisaodecimal, formatardecimal, tipocamposql,
    identificadorregistro) VALUES
    (1, 1, 700001, 1, 1, now(), 'Tipo de registro', 1, NULL, NULL, 'A', 0, NULL, NULL, NULL, 3, 1),
    (1, 1, 700001, 2, 1, now(), 'Banco', 3, NULL, NULL, 'N', 0, NULL, NULL, NULL, 1, 0),
    (1, 1, 700001, 3, 1, now(), 'Agência', 5, NULL, NULL, 'A', 0, NULL, NULL, NULL, 3, 0),
    (1, 1, 700001, 4, 1, now(), 'Conta', 15, NULL, NULL, 'A', 0, NULL, NULL, NULL, 3, 0),
    (1, 1, 700001, 5, 1, now(), 'Data do lançamento', 11, NULL, NULL, 'D', 1, 'DD-MON-YYYY', NULL, NULL, 4, 0),
    (1, 1, 700001, 6, 1, now(), 'Histórico', 60, NULL, NULL, 'A', 0, NULL, NULL, NULL, 3, 0),
    (1, 1, 700001, 7, 1, now(), 'Documento', 20, NULL, NULL, 'A', 0, NULL, NULL, NULL, 3, 0),
    (1, 1, 700001, 8, 1, now(), 'Valor', 15, NULL, NULL, 'N', 1, NULL, 2, 1, 2, 0),
    (1, 1, 700001, 9, 1, now(), 'Débito/Crédito', 1, NULL, NULL, 'A', 1, NULL, NULL, NULL, 3, 0),
    (1, 1, 700002, 1, 1, now(), 'Tipo de registro', 1, 1, 1, 'A', 0, NULL, NULL, NULL, 3, 1),
    (1, 1, 700002, 1, 2, now(), 'Tipo de registro', 1, 1, 1, 'A', 0, NULL, NULL, NULL, 3, 1),
    (1, 1, 700002, 2, 2, now(), 'CNPJ do cedente', 14, 2, 15, 'A', 1, NULL, NULL, NULL, 3, 0),
    (1, 1, 700002, 3, 2, now(), 'Nome do cedente', 30, 16, 45, 'A', 0, NULL, NULL, NULL, 3, 0),
    (1, 1, 700002, 4, 2, now(), 'Número do título', 15, 46, 60, 'A', 0, NULL, NULL, NULL, 3, 0),
    (1, 1, 700002, 5, 2, now(), 'Vencimento', 8, 61, 68, 'D', 1, 'DDMMYYYY', NULL, NULL, 4, 0),
    (1, 1, 700002, 6, 2, now(), 'Valor do título', 15, 69, 83, 'N', 1, NULL, 2, 0, 2, 0),
    (1, 1, 700002, 7, 2, now(), 'Código de barras', 44, 84, 127, 'A', 0, NULL, NULL, NULL, 3, 0),
    (1, 1, 700002, 1, 3, now(), 'Tipo de registro', 1, 1, 1, 'A', 0, NULL, NULL, NULL, 3, 1),
    (1, 1, 700003, 1, 1, now(), 'Tipo de registro', 1, NULL, NULL, 'A', 0, NULL, NULL, NULL, 3, 1),
    (1, 1, 700003, 2, 1, now(), 'Chave de acesso', 44, NULL, NULL, 'A', 1, NULL, NULL, NULL, 3, 0);

-- import configurations: gerartabelaarquivoediimportado 1 = an arquivoedi_importado row per file
INSERT INTO public.importacaoedi (id, descricao, dtinc, grupo, empresa, codigoeditipo, usuarioinclusao,
    gerartabelaarquivoediimportado, gravarsequenceregistroprincipal) VALUES
    (700001, 'Extrato bancário (teste)', now(), 1, 1, 700001, 1, 1, 0),
    (700002, 'Débito direto autorizado (teste)', now(), 1, 1, 700002, 1, 1, 0),
    (700003, 'Vínculo de notas (teste)', now(), 1, 1, 700003, 1, 1, 0);

-- each detail line is one row of its arquivoedi_* table (quebra ordem 1)
INSERT INTO public.importacaoedi_quebra (id, grupo, empresa, editipo, editipo_registro, tabelanome, ordem, idimportacaoedi) VALUES
    (700001, 1, 1, 700001, 1, 'arquivoedi_extratobancario', 1, 700001),
    (700002, 1, 1, 700002, 2, 'arquivoedi_debitodiretoautorizado', 1, 700002),
    (700003, 1, 1, 700003, 1, 'arquivoedi_vinculonotafiscal', 1, 700003);

-- field -> column (tipooperacao 0 = overwrite)
INSERT INTO public.importacaoedi_campo_tabela (id, grupo, empresa, editipo, editipo_registro, sequenciacampo, camponome,
    tabelanome, valor, tipocampo, tipooperacao, idimportacaoedi, ordemquebra, utilizarquebraespecifica) VALUES
    (700001, 1, 1, 700001, 1, 2, 'banco', 'arquivoedi_extratobancario', NULL, 1, 0, 700001, 1, 0),
    (700002, 1, 1, 700001, 1, 3, 'agencia', 'arquivoedi_extratobancario', NULL, 3, 0, 700001, 1, 0),
    (700003, 1, 1, 700001, 1, 4, 'conta', 'arquivoedi_extratobancario', NULL, 3, 0, 700001, 1, 0),
    (700004, 1, 1, 700001, 1, 5, 'dtlancamento', 'arquivoedi_extratobancario', NULL, 4, 0, 700001, 1, 0),
    (700005, 1, 1, 700001, 1, 6, 'historico', 'arquivoedi_extratobancario', NULL, 3, 0, 700001, 1, 0),
    (700006, 1, 1, 700001, 1, 7, 'numerodocumento', 'arquivoedi_extratobancario', NULL, 3, 0, 700001, 1, 0),
    (700007, 1, 1, 700001, 1, 8, 'valor', 'arquivoedi_extratobancario', NULL, 2, 0, 700001, 1, 0),
    (700008, 1, 1, 700001, 1, 9, 'debitocredito', 'arquivoedi_extratobancario', NULL, 3, 0, 700001, 1, 0),
    (700011, 1, 1, 700002, 2, 2, 'cnpjcpfcodigocedente', 'arquivoedi_debitodiretoautorizado', NULL, 3, 0, 700002, 1, 0),
    (700012, 1, 1, 700002, 2, 3, 'nomecedente', 'arquivoedi_debitodiretoautorizado', NULL, 3, 0, 700002, 1, 0),
    (700013, 1, 1, 700002, 2, 4, 'numerotitulo', 'arquivoedi_debitodiretoautorizado', NULL, 3, 0, 700002, 1, 0),
    (700014, 1, 1, 700002, 2, 5, 'dtvencimento', 'arquivoedi_debitodiretoautorizado', NULL, 4, 0, 700002, 1, 0),
    (700015, 1, 1, 700002, 2, 6, 'valortitulo', 'arquivoedi_debitodiretoautorizado', NULL, 2, 0, 700002, 1, 0),
    (700016, 1, 1, 700002, 2, 7, 'codigobarra', 'arquivoedi_debitodiretoautorizado', NULL, 3, 0, 700002, 1, 0),
    (700021, 1, 1, 700003, 1, 2, 'chaveacesso', 'arquivoedi_vinculonotafiscal', NULL, 3, 0, 700003, 1, 0);

-- the stored files
INSERT INTO arquivo.arquivobinario (id, processo, grupo, empresa, nomearquivo, extensao, conteudoarquivo,
    idconfiguracaoarmazenamento, tipoarmazenamento, tamanho, tipoinclusao, dtinc) VALUES
    (700001, 'importacaoedi', 1, 1, 'extrato_700001.csv', 'csv', convert_to(E'tipo;banco;agencia;conta;data;historico;documento;valor;dc\n1;341;0123;45678-9;03-JUN-2024;TARIFA BANCARIA;DOC700001;15,90;D\n1;341;0123;45678-9;04-JUN-2024;TED RECEBIDA CLIENTE GAMA;DOC700002;2500,00;C\n1;341;0123;45678-9;05-JUN-2024;PAGAMENTO BOLETO FORNECEDOR;DOC700003;830,45;D\n', 'UTF8'), 0, 1, 279, 1, now()),
    (700002, 'importacaoedi', 1, 1, 'dda_700002.rem', 'rem', convert_to(E'0341DDA REMESSA 700002                      07062024\n111222333000181FORNECEDOR ALFA LTDA          TIT700001      1006202400000000008304534191970000000083045111111111111111111111111\n144555666000172TRANSPORTES BETA SA           TIT700002      1506202400000000012000023799970050000120000222222222222222222222222\n9000002\n', 'UTF8'), 0, 1, 317, 1, now()),
    (700003, 'importacaoedi', 1, 1, 'vinculo_700003.txt', 'txt', convert_to(E'1;35240612345678000199550010007000011000000010\n', 'UTF8'), 0, 1, 47, 1, now());

-- the open account payable the first direct debit matches (creditor, amount, due date)
INSERT INTO public.contaapagar (grupo, empresa, filial, unidade, sequencia, dtinc, dtemissaotitulo, dtvencimento,
    cnpjcpfcodigo, numerotitulo, valortitulo, valorpendente, proprietario, alterarcontabilizacaomanualmente, posicaocnab,
    apropriacao, tipotitulo, cnpjcpfcodigoadiantamento, bloquearpagamento, formapagamento, descontarfolha,
    informarmanualmentecontrato, utilizarfluxocaixa, idparcelapef, tipo, contabilizacaobackground) VALUES
    (1, 1, 1, 1, 700001, now(), '2024-06-01', '2024-06-10', '11222333000181', 'TIT700001', 830.45, 830.45, '', 0, 0,
     0, 0, '', 0, 0, 0, 0, 0, 0, 0, 0);

-- the inbound invoice (emitter, series, number of the VINNF key) and the NF-e XML stored for that key
INSERT INTO public.notafiscalentrada (grupo, empresa, cnpjcpfcodigo, dtemissao, serie, numero, dtinc, filial, unidade,
    modelo, valortotalnotafiscal, alterarcontabilizacaomanualmente, alterarlivrofiscalmanualmente, divergenciavalor,
    armazemgeral, simbolica, formapagamento, transferenciaestoquewms, tipodesconto, contabilizar, tipoemissao,
    vincularnfentradaarmazemgeral, tipoinclusao, formapagamento1, livrofiscalfrete, ignorardanfeleituraxml,
    ignorarleituraxml, utilizarfluxocaixa, devolucao, possuimanifestacaodestinatario, livrofiscalseguro,
    livrofiscaldespesaacessoria, contabilizacaobackground, pagadorfrete, utilizadoxml) VALUES
    (1, 1, '12345678000199', '2024-06-03', 1, 700001, now(), 1, 1, '55', 1500.00, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0,
     0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);
INSERT INTO public.xmldocumentoeletronico (grupo, empresa, filial, sequencia, serie, dtinc, conteudoxml, tipoinclusao,
    operacao, geradodocumentoidee, cancelardocumentoidee, emissaoterceiro, cnpjcpfcodigoemissor, chaveacesso,
    numerodocumento, dataemissao) VALUES
    (1, 1, 1, 700001, '1', now(), '<nfeProc><NFe><infNFe Id="NFe35240612345678000199550010007000011000000010"/></NFe></nfeProc>', 1, 0, 0, 0, 1,
     '12345678000199', '35240612345678000199550010007000011000000010', 700001, '2024-06-03');

COMMIT;
