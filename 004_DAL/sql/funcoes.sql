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
